using UnityEngine;

public class Jogador : MonoBehaviour
{
    public float velocidade;
    public float forcaNoPulo;
    public float direcao = 1;
    public bool podeMover = true;
    public Vector2 inputMovimento;

    private PlayerInput input;
    private TaNoChao pes;
    private Rigidbody2D rb;
    private Animator anim;

    void Start()
    {
        input = GetComponent<PlayerInput>();
        pes = GetComponent<TaNoChao>();
        rb = GetComponent<Rigidbody2D>();
        anim = GetComponent<Animator>();
    }

    /// <summary>
    /// Input is read only while podeMover; inputMovimento moves the player either way, so a stun can
    /// stop him or push him.
    /// </summary>
    protected virtual void Update()
    {
        pes.CheckChao();

        if (podeMover)
        {
            inputMovimento = input.GetMovementInput();

            if (input.IsJumpButtonDown() && pes.chao)
            {
                rb.AddForce(Vector2.up * forcaNoPulo);
            }

            if (input.IsKickButonDown())
            {
                anim.SetTrigger("Chute");
            }
        }

        rb.velocity = new Vector2(inputMovimento.x * velocidade, rb.velocity.y);

        // direcao keeps its size and takes the sign of the movement.
        if (inputMovimento.x > 0)
        {
            direcao = Mathf.Abs(direcao);
        }
        else if (inputMovimento.x < 0)
        {
            direcao = -Mathf.Abs(direcao);
        }

        transform.localScale = new Vector3(direcao, transform.localScale.y, transform.localScale.z);
        anim.SetBool("Pulando", !pes.chao);
    }
}
