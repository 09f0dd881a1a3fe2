/*
 * Enemy ability that, whenever the Inimigo's Habilidade reports it is available, uses it, plays a
 * sound and runs a timed slowdown. Lentidao halves the player's speed and jump force, doubles the
 * enemy's speed, drops the Musica pitch to 0.5 and changes both Animator speeds. After duracao
 * seconds, it applies the inverse operations.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Preguiça : MonoBehaviour
{
    private InimigoIA ia;
    private Habilidade habilidade;
    public GameObject textoPreguica;
    private Jogador j;
    private SomAleatorio buff;
    public float duracao;
    // Start is called before the first frame update
    void Start()
    {
        habilidade = GameObject.FindGameObjectWithTag("Inimigo").GetComponent<Habilidade>();
        j = GameObject.FindGameObjectWithTag("Player").GetComponent<Jogador>();
        ia = GetComponent<InimigoIA>();
        buff = GetComponent<SomAleatorio>();
    }

    // Update is called once per frame
    void Update()
    {
        // Every frame this is true starts another Lentidao, and overlapping runs compound, so two
        // runs together quarter the player's speed.
        if(habilidade.estaDisponivel == true)
        {
            habilidade.UsarHabilidade();
            StartCoroutine(Lentidao());
            buff.TocarSom();
        }
    }

    IEnumerator Lentidao()
    {
        textoPreguica.SetActive(true);
        // The halving is undone by the doubling at the end, so a speed of 6 becomes 3 and then
        // returns to 6, as long as nothing else rewrites it in between.
        j.velocidade /= 2;
        GameObject.Find("Musica").GetComponent<AudioSource>().pitch = 0.5f;
        j.GetComponent<Animator>().SetFloat("Velocidade", 0.7f);
        ia.GetComponent<Animator>().SetFloat("Velocidade", 1.2f);
        ia.velocidade *= 2;
        // estiloDeJogo is 1 during the effect and is set to 2 afterwards, rather than restored to
        // whatever it was before.
        ia.estiloDeJogo = 1;
        j.forcaNoPulo /= 2;
        yield return new WaitForSeconds(duracao);
        j.GetComponent<Animator>().SetFloat("Velocidade", 1f);
        ia.GetComponent<Animator>().SetFloat("Velocidade", 0.7f);
        ia.velocidade /= 2;
        j.forcaNoPulo *= 2;
        ia.estiloDeJogo = 2;
        j.velocidade *= 2;
        GameObject.Find("Musica").GetComponent<AudioSource>().pitch = 1f;
        textoPreguica.SetActive(false);
    }
}
