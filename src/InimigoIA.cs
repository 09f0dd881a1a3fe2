using UnityEngine;

public class InimigoIA : MonoBehaviour
{
    public int estiloDeJogo;
    public float velocidade;
    public float forcaNoPulo;
    public bool podeMover = true;
    public bool podePular;
    public bool podeChutar;
    public Vector2 movimento;

    private GameObject _bola;
    private Vector3 posicaoInicial;
    private TaNoChao pes;
    private Rigidbody2D rb;
    private Animator anim;

    void Start()
    {
        _bola = GameObject.FindGameObjectWithTag("Bola");
        posicaoInicial = transform.position;
        pes = GetComponent<TaNoChao>();
        rb = GetComponent<Rigidbody2D>();
        anim = GetComponent<Animator>();
    }

    /// <summary>
    /// The target by estiloDeJogo: 1 attacks the ball wherever it is; 2 goes for the ball on its own
    /// half (x > 0), else back to its place; 3 stays at its place unless the ball is between it and
    /// its goal, the right one.
    /// </summary>
    void Update()
    {
        pes.CheckChao();

        float alvo = posicaoInicial.x;
        float bola = _bola.transform.position.x;

        if (estiloDeJogo == 1 || (estiloDeJogo == 2 && bola > 0) || (estiloDeJogo == 3 && bola > transform.position.x))
        {
            alvo = bola;
        }

        movimento.x = 0;

        if (podeMover && Mathf.Abs(alvo - transform.position.x) > 0.1f)
        {
            movimento.x = alvo > transform.position.x ? 1 : -1;
        }

        rb.velocity = new Vector2(movimento.x * velocidade, rb.velocity.y);
        anim.SetFloat("Andar", Mathf.Abs(movimento.x));

        // One jump for each time PuloIA allows it.
        if (podeMover && podePular && pes.chao)
        {
            rb.AddForce(Vector2.up * forcaNoPulo);
            podePular = false;
        }
    }

    public void Chute()
    {
        podeChutar = true;
        anim.SetTrigger("Chute");
    }
}
