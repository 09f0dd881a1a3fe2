/*
 * Handles goals and kicks for the ball in the GameControllerNET match. Each goal trigger plays the
 * board and crowd animations and, while no goal is pending and the match is not over, adds one to
 * the opposite side and sets isScore. Foot triggers add a fixed force of 1000 sideways and 700 up,
 * with no ability modifiers.
 */
using UnityEngine;

public class BolaNET : MonoBehaviour
{
    private GameObject _player;

    public GameObject letreiroGols;
    public GameObject torcidaEsq;
    public GameObject torcidaDir;

    private Animator golsAnim;
    private Animator golsAnimEsq;
    private Animator golsAnimDir;

    // Start is called before the first frame update
    void Start()
    {
        _player = GameObject.FindGameObjectWithTag("Player");

        golsAnim = letreiroGols.GetComponent<Animator>();
        golsAnimEsq = torcidaEsq.GetComponent<Animator>();
        golsAnimDir = torcidaDir.GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        // A ball in Gol Esq scores for the right side, and in Gol Dir for the left; isScore blocks
        // further goals until the controller clears it.
        if (collision.gameObject.tag == "Gol Esq")
        {
            golsAnim.SetTrigger("Gol");
            golsAnimEsq.SetTrigger("Gol");

            if(!GameControllerNET.instance.isScore && !GameControllerNET.instance.fimDePartida)
            {
                GameControllerNET.instance.numero_GolsDir++;
                GameControllerNET.instance.isScore = true;

            }
        }

        if (collision.gameObject.tag == "Gol Dir")
        {
            golsAnimDir.SetTrigger("Gol");
            golsAnim.SetTrigger("Gol");

            if (!GameControllerNET.instance.isScore && !GameControllerNET.instance.fimDePartida)
            {
                GameControllerNET.instance.numero_GolsEsq++;
                GameControllerNET.instance.isScore = true;

            }

        }

        if (collision.gameObject.tag == "PeDir")
        {
            GetComponent<Rigidbody2D>().AddForce(new Vector2(1000, 700));
        }

        if (collision.gameObject.tag == "PeEsq")
        {
            GetComponent<Rigidbody2D>().AddForce(new Vector2(-1000, 700));
        }
    }


}
