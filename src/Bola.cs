/*
 * Drives the match ball: trigger contacts with the goal zones add to the score on
 * GameController.instance, contacts with foot colliders push the ball with fixed forces, and
 * collision flags link the Ira ability to a temporary stun of the player. Scoring is gated by
 * isScore and fimDePartida, which GameController clears and sets, so a goal counts at most once
 * until the controller resets the ball. The public habilidade flags change how goals count and how
 * hard the left foot kicks.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Bola : MonoBehaviour
{
    private GameObject _player;
    private GameObject _inimigo;

    public GameObject letreiroGols;
    public GameObject torcidaEsq;
    public GameObject torcidaDir;

    private Animator golsAnim;
    private Animator golsAnimEsq;
    private Animator golsAnimDir;

    private SomAleatorio chute;

    public bool habilidadeAvareza = false;
    public bool habilidadeIra = false;
    public bool habilidadeSoberba = false;

    private Collider2D playerCollider;
    private Collider2D inimigoCollider;

    public GameObject fogo;

    /// <summary>
    /// Set by a kick from PeIra, or from PeEsq while habilidadeIra is on, and cleared on hitting
    /// Paredes; a player hit only stuns while it is still true.
    /// </summary>
    public bool ira = false;


    // Start is called before the first frame update
    void Start()
    {
        _player = GameObject.FindGameObjectWithTag("Player");
        _inimigo = GameObject.FindGameObjectWithTag("Inimigo");

        inimigoCollider = _inimigo.GetComponent<Collider2D>();
        playerCollider = _player.GetComponent<Collider2D>();

        chute = GetComponent<SomAleatorio>();

        golsAnim = letreiroGols.GetComponent<Animator>();
        golsAnimEsq = torcidaEsq.GetComponent<Animator>();
        golsAnimDir = torcidaDir.GetComponent<Animator>();
    }


    void Update()
    {
        // When player and enemy both touch the ball at once, DesligarColisao lifts it out and
        // briefly disables its collisions with both; this check runs every frame the contact
        // lasts.
        if (Physics2D.IsTouching(_player.GetComponent<Collider2D>(), gameObject.GetComponent<CircleCollider2D>()) && Physics2D.IsTouching(_inimigo.GetComponent<Collider2D>(), gameObject.GetComponent<CircleCollider2D>()))
        {
            StartCoroutine(DesligarColisao());
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        // Gol Esq credits the right side, and Avareza makes it worth 2, so numero_GolsDir 4
        // becomes 6; the board and crowd animations play even when the goal is not counted.
        if (collision.gameObject.tag == "Gol Esq")
        {
            golsAnim.SetTrigger("Gol");
            golsAnimEsq.SetTrigger("Gol");

            if (!GameController.instance.isScore && !GameController.instance.fimDePartida)
            {
                if (habilidadeAvareza)
                {
                    GameController.instance.numero_GolsDir += 2;
                }
                else
                    GameController.instance.numero_GolsDir++;

                GameController.instance.isScore = true;

            }
        }

        if (collision.gameObject.tag == "Gol Dir")
        {
            golsAnimDir.SetTrigger("Gol");
            golsAnim.SetTrigger("Gol");

            if (!GameController.instance.isScore && !GameController.instance.fimDePartida)
            {
                if (habilidadeSoberba)
                {
                    GameObject.Find("Soberba").GetComponent<Soberba>().GolDoPlayer();
                    GameController.instance.numero_GolsEsq += 1;
                }
                else
                    GameController.instance.numero_GolsEsq += 1;


                GameController.instance.isScore = true;

            }

        }

        // Kicks use AddForce in its default Force mode, so the resulting speed also depends on the
        // ball's mass.
        if (collision.gameObject.tag == "PeDir")
        {
            GetComponent<Rigidbody2D>().AddForce(new Vector2(900, 700));

            chute.TocarSom();
        }

        if (collision.gameObject.tag == "PeEsq")
        {
            if (habilidadeSoberba)
            {
                // Soberba scales both components of the left kick; with forcaDoChute 1.5 the force
                // is (-1350, 1050).
                GetComponent<Rigidbody2D>().AddForce(new Vector2(-900 * GameObject.Find("Soberba").GetComponent<Soberba>().forcaDoChute, 700 * GameObject.Find("Soberba").GetComponent<Soberba>().forcaDoChute));
            }
            else
                GetComponent<Rigidbody2D>().AddForce(new Vector2(-900, 700));

            chute.TocarSom();
        }

        if (collision.gameObject.tag == "PeIra")
        {
            GetComponent<Rigidbody2D>().AddForce(new Vector2(-1800, 1200));
            ira = true;

            chute.TocarSom();
        }

        // With habilidadeIra on, a PeEsq hit adds this push on top of the one above and arms ira.
        if(collision.gameObject.tag == "PeEsq" && habilidadeIra)
        {
            GetComponent<Rigidbody2D>().AddForce(new Vector2(-900, 500));
            ira = true;
            chute.TocarSom();
        }


    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        if(collision.gameObject.tag == "Player" && ira && habilidadeIra)
        {
            StartCoroutine(Ira());
        }

        if (collision.gameObject.tag == "Paredes")
        {
            ira = false;
        }

        // The kick sound plays on every physical collision, whatever was hit.
        chute.TocarSom();
    }

    /// <summary>
    /// Stuns the player for 1.5 seconds with a red tint, no input, zero velocity, no ball collision
    /// and the fire object shown, then restores tint, collision and movement.
    /// </summary>
    IEnumerator Ira()
    {
        _player.GetComponent<SpriteRenderer>().color = Color.red;

        _player.GetComponent<Jogador>().podeMover = false;

        _player.GetComponent<Jogador>().inputMovimento.x = 0;

        Physics2D.IgnoreCollision(playerCollider, GetComponent<CircleCollider2D>(), true);

        _player.GetComponent<Rigidbody2D>().velocity = Vector2.zero;

        fogo.SetActive(true);

        yield return new WaitForSeconds(1.5f);

        fogo.SetActive(false);
        Physics2D.IgnoreCollision(playerCollider, GetComponent<CircleCollider2D>(), false);

        _player.GetComponent<SpriteRenderer>().color = Color.white;
        _player.GetComponent<Jogador>().podeMover = true;

    }

    /// <summary>
    /// Ignores collisions with both characters for one second while an upward force lifts the ball
    /// clear of them.
    /// </summary>
    IEnumerator DesligarColisao()
    {
        Physics2D.IgnoreCollision(playerCollider, GetComponent<CircleCollider2D>(), true);
        Physics2D.IgnoreCollision(inimigoCollider, GetComponent<CircleCollider2D>(), true);

        GetComponent<Rigidbody2D>().AddForce(new Vector2(0, 600));



        yield return new WaitForSeconds(1);

        Physics2D.IgnoreCollision(playerCollider, GetComponent<CircleCollider2D>(), false);
        Physics2D.IgnoreCollision(inimigoCollider, GetComponent<CircleCollider2D>(), false);

    }


}
