/*
 * Gives the enemy a timed special kick. When the ball enters this trigger and the enemy's
 * Habilidade is available, the ability is spent and a seven-second coroutine runs. During it the
 * ball's sprite and trail gradients change, Bola.habilidadeAvareza makes a goal in Gol Esq count
 * double, and the enemy AI runs with estiloDeJogo 1. At the end of the coroutine estiloDeJogo is
 * set to 3.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Avareza : MonoBehaviour
{
    private InimigoIA ia;

    private Habilidade habilidade;

    private GameObject pe;
    private GameObject _bola;

    private SomAleatorio poder;

    public GameObject _rastro;
    public GameObject textoAvareza;

    public Sprite bolaNormal;
    public Sprite bolaEspecial;

    public Gradient corDoRastro;
    public Gradient corDoRastro2;

    public Gradient corOriginal;
    public Gradient corOriginal2;

    // Start is called before the first frame update
    void Start()
    {
        pe = GameObject.FindGameObjectWithTag("Pé");
        _bola = GameObject.FindGameObjectWithTag("Bola");
        poder = GetComponent<SomAleatorio>();
        habilidade = GameObject.FindGameObjectWithTag("Inimigo").GetComponent<Habilidade>();
        ia = GameObject.FindGameObjectWithTag("Inimigo").GetComponent<InimigoIA>();

    }

    /// <summary>
    /// Each ball contact while estaDisponivel is true spends the ability through UsarHabilidade and
    /// starts a separate ChuteEspecial coroutine.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "Bola")
        {
            if (habilidade.estaDisponivel)
            {
                habilidade.UsarHabilidade();
                StartCoroutine(ChuteEspecial());
            }
        }
    }

    IEnumerator ChuteEspecial()
    {
        pe.gameObject.SetActive(false);

        _bola.GetComponent<TrailRenderer>().colorGradient = corDoRastro;

        _bola.GetComponent<SpriteRenderer>().sprite = bolaEspecial;
        _rastro.GetComponent<TrailRenderer>().colorGradient = corDoRastro2;

        _bola.GetComponent<Bola>().habilidadeAvareza = true;
        textoAvareza.SetActive(true);

        ia.estiloDeJogo = 1;

    // After 7 seconds the ball and AI are set to fixed values (corOriginal gradients, bolaNormal,
    // estiloDeJogo 3), not to whatever they held before the kick.
    yield return new WaitForSeconds(7);
        _bola.GetComponent<Bola>().habilidadeAvareza = false;

        ia.estiloDeJogo = 3;


        _bola.GetComponent<TrailRenderer>().colorGradient = corOriginal;

        _bola.GetComponent<SpriteRenderer>().sprite = bolaNormal;
        _rastro.GetComponent<TrailRenderer>().colorGradient = corOriginal2;
        textoAvareza.SetActive(false);
    }


}
