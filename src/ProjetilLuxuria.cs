/*
 * Moves a projectile left along its own axis each frame. When it hits the player, it starts Skill
 * on the player's Jogador so the effect outlives the projectile. Skill takes control away for 1.5
 * seconds, drifting the player right at 0.3 input and ignoring the ball.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ProjetilLuxuria : MonoBehaviour
{
    [SerializeField] private ParticleSystem effect;

    public float velocidade;

    private Jogador j;

    private SomAleatorio som;

    private bool ativo = false;

    void Start()
    {
        j = GameObject.FindGameObjectWithTag("Player").GetComponent<Jogador>();
        som = GetComponent<SomAleatorio>();
    }


    void Update()
    {
        transform.Translate(Vector3.left * velocidade * Time.deltaTime);
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject == j.gameObject)
        {
            j.StartCoroutine(Skill());
        }

        // Any hit not tagged "Inimigo" spawns the effect and removes the projectile after 3
        // seconds; the coroutine above runs on the player, so it finishes even after that.
        if (collision.gameObject.tag != "Inimigo")
        {
            Instantiate(effect, transform.position, transform.rotation);
            Destroy(gameObject, 3);
        }
    }

    IEnumerator Skill()
    {
        som.TocarSom();
        // Hiding the sprite makes the projectile vanish at once, while its object stays until the
        // delayed Destroy.
        GetComponent<SpriteRenderer>().enabled = false;
        j.podeMover = false;

        j.inputMovimento = Vector2.right * 0.3f;

        // FindGameObjectWithTag returns null when no active object has the tag, as after the match
        // ends and the ball is deactivated; the ball collision is then left unchanged.
        if(GameObject.FindGameObjectWithTag("Bola") != null)
        Physics2D.IgnoreCollision(j.GetComponent<Collider2D>(), GameObject.FindGameObjectWithTag("Bola").GetComponent<CircleCollider2D>(), true);

        j.GetComponent<SpriteRenderer>().color = Color.magenta;
        yield return new WaitForSeconds(1.5f);
        j.GetComponent<Collider2D>().enabled = true;

        if (GameObject.FindGameObjectWithTag("Bola") != null)
        Physics2D.IgnoreCollision(j.GetComponent<Collider2D>(), GameObject.FindGameObjectWithTag("Bola").GetComponent<CircleCollider2D>(), false);

        j.GetComponent<SpriteRenderer>().color = Color.white;
        j.podeMover = true;

    }
}
