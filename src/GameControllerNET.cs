using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class GameControllerNET : MonoBehaviour
{
    public static GameControllerNET instance;

    public Text txt_GolsDir;
    public Text txt_GolsEsq;

    public int numero_GolsDir;
    public int numero_GolsEsq;
    public int golsFim;
    public bool isScore;
    public bool fimDePartida;

    private GameObject _bola;

    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
    }

    void Start()
    {
        _bola = GameObject.FindGameObjectWithTag("Bola");

        StartCoroutine(ComecarPartida());
    }

    private void Update()
    {
        txt_GolsEsq.text = numero_GolsEsq.ToString();
        txt_GolsDir.text = numero_GolsDir.ToString();
    }

    /// <summary>
    /// Every second: a side at golsFim ends the match and puts the ball away; else a pending goal puts
    /// the ball back in the centre, still, and clears isScore.
    /// </summary>
    IEnumerator ComecarPartida()
    {
        while (!fimDePartida)
        {
            yield return new WaitForSeconds(1f);

            if (numero_GolsDir >= golsFim || numero_GolsEsq >= golsFim)
            {
                fimDePartida = true;
                _bola.SetActive(false);
            }
            else if (isScore)
            {
                _bola.transform.position = new Vector3(0, 0.5f, 0);
                _bola.GetComponent<Rigidbody2D>().velocity = Vector2.zero;
                isScore = false;
            }
        }
    }
}
