using UnityEngine;

public class Habilidade : MonoBehaviour
{
    public float tempoDeRecarga;
    public bool estaDisponivel;

    private float recarga;

    // The recharge starts with the match, so no skill fires on the first frame.
    void Start()
    {
        UsarHabilidade();
    }

    void Update()
    {
        // Counted in scaled time, like the skills' own waits.
        recarga -= Time.deltaTime;

        if (recarga <= 0)
        {
            estaDisponivel = true;
        }
    }

    public void UsarHabilidade()
    {
        estaDisponivel = false;
        recarga = tempoDeRecarga;
    }
}
