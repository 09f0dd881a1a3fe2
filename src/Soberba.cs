/*
 * Enemy ability that grows the enemy each time GolDoPlayer is called. On the first Update, it
 * applies escalaDoTamanho and velocidade to the enemy and resets forcaDoChute to 1, and every
 * frame it flags the ball with habilidadeSoberba. SoberbaUpando waits 1.5 seconds, plays a sound,
 * shows the text and turns on crescendo, which stops the enemy moving while it grows. After
 * duracao, it raises enemy speed by 12.5% and forcaDoChute by 25%.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Soberba : MonoBehaviour
{
    private InimigoIA ia;
    private Habilidade habilidade;
    public GameObject textoSoberba;
    public bool inicio = true;
    private bool crescendo = false;
    public float escalaDoTamanho;
    public float velocidade;
    public float forcaDoChute;
    private Jogador j;
    private SomAleatorio buff;
    public float duracao;
    // Start is called before the first frame update
    void Start()
    {
        habilidade = GameObject.FindGameObjectWithTag("Inimigo").GetComponent<Habilidade>();
        j = GameObject.FindGameObjectWithTag("Player").GetComponent<Jogador>();
        crescendo = false;
        ia = GetComponent<InimigoIA>();
        buff = GetComponent<SomAleatorio>();
    }

    // Update is called once per frame
    void Update()
    {
        // The ball is looked up each frame and null-checked, so frames without a ball are skipped.
        if (GameObject.FindGameObjectWithTag("Bola") != null)
            GameObject.FindGameObjectWithTag("Bola").GetComponent<Bola>().habilidadeSoberba = true;

        if (inicio)
        {
            transform.localScale = new Vector3(escalaDoTamanho, escalaDoTamanho, escalaDoTamanho);
            ia.velocidade = velocidade;
            // The Inspector value of forcaDoChute is overwritten, so kick force starts at 1 and
            // grows only through goals: 1, then 1.25, then 1.5625.
            forcaDoChute = 1f;
            inicio = false;
        }

        if (crescendo)
        {
            ia.podeMover = false;
            // Lerping toward 1.07 times the current scale by deltaTime multiplies the scale by 1 +
            // 0.07 × deltaTime per frame, about 7% per second, compounding over duracao.
            transform.localScale = Vector3.Lerp(transform.localScale, transform.localScale * 1.07f, Time.deltaTime);
        }
        else
        {
            // podeMover is rewritten every frame, so any value set by another script is replaced
            // on each Update.
            ia.podeMover = true;
        }
    }

    IEnumerator SoberbaUpando()
    {
        yield return new WaitForSeconds(1.5f);
        buff.TocarSom();
        textoSoberba.SetActive(true);
        crescendo = true;
        habilidade.UsarHabilidade();
        yield return new WaitForSeconds(duracao);
        // The speed increase compounds per goal: a velocidade of 4 becomes 4.5, then 5.0625.
        ia.velocidade = ia.velocidade * 1.125f;
        forcaDoChute *= 1.25f;
        crescendo = false;
        textoSoberba.SetActive(false);
    }

    public void GolDoPlayer()
    {
        StartCoroutine(SoberbaUpando());
    }

}
