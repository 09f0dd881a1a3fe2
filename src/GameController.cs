/*
 * Runs the match: a once-per-second coroutine watches isScore, set by the ball, and compares both
 * scores against golsFim. Each goal starts a reset that freezes both characters and glides them
 * back to their start positions while the ball returns to the center. When a score reaches
 * golsFim, the reset shows the end screen instead and saves progress on a win. Reiniciar clears
 * the scores and runs the same reset for a new match. Bola reports goals through the static
 * instance.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameController : MonoBehaviour
{
    public static GameController instance;

    public Text txt_GolsDir;
    public Text txt_GolsEsq;

    public int numero_GolsDir;
    public int numero_GolsEsq;
    public int golsFim;
    public bool isScore;
    public bool fimDePartida;

    public Vector3 posicaoPlayer;
    public Vector3 posicaoInimigo;

    private GameObject _bola;
    private GameObject _ia;
    private GameObject _player;

    public GameObject _btns;
    public GameObject _fimCanvas;

    public GameObject confetes;

    public Text textoVencedor;
    public string nomeInimigo;

    public bool vitoria;

    public bool reposicionando;

    public Button btAvancar;

    private GameObject _inimigo;
    private void Awake()
    {
        // Only the first GameController to wake becomes instance; a later one keeps running but is
        // not the one Bola writes to.
        if (instance == null)
        {
            instance = this;
        }

    }
    public void Start()
    {
        _bola = GameObject.FindGameObjectWithTag("Bola");
        _player = GameObject.FindGameObjectWithTag("Player");
        _inimigo = GameObject.FindGameObjectWithTag("Inimigo");

        StartCoroutine(ComecarPartida());
    }

    private void Update()
    {
        txt_GolsEsq.text = numero_GolsEsq.ToString();
        txt_GolsDir.text = numero_GolsDir.ToString();

        // Lerp with Time.deltaTime * 1.5 closes a fraction of the remaining gap each frame, about
        // 2.5% at 60 fps, so the characters slow as they approach.
        if (reposicionando)
        {
            _player.transform.position = Vector3.Lerp(_player.transform.position, posicaoPlayer, Time.deltaTime * 1.5f);

            _inimigo.transform.position = Vector3.Lerp(_inimigo.transform.position, posicaoInimigo, Time.deltaTime * 1.5f);

            _player.GetComponent<Animator>().SetBool("Pulando", true);
            _inimigo.GetComponent<Animator>().SetBool("Pulando", true);
        }
    }

    IEnumerator ComecarPartida()
    {

        while (true)
        {
            yield return new WaitForSeconds(1f);

            // isScore is cleared 0.5 seconds into ContinuarPartida, before the next check a second
            // later, so each goal starts one reset.
            if (isScore)
            {
                GameObject.FindGameObjectWithTag("SFX").GetComponent<SomAleatorio>().TocarSom();
                StartCoroutine(ContinuarPartida());
            }


            // These checks run in the same tick the reset starts, and ContinuarPartida reads
            // fimDePartida only after its half-second wait, so a winning goal takes the
            // end-of-match path; with golsFim 3, the right side reaching 3 ends in defeat.
            if (numero_GolsDir >= golsFim)
            {
                fimDePartida = true;
                vitoria = false;
            }

            if (numero_GolsEsq >= golsFim)
            {
                fimDePartida = true;
                vitoria = true;
            }
        }
    }




    /// <summary>
    /// Turns off control, colliders and gravity so the Update glide can move the characters freely;
    /// the final wait gives that glide 1.5 seconds before physics returns, and control stays off
    /// once the match has ended.
    /// </summary>
    IEnumerator ContinuarPartida()
    {
        reposicionando = true;

        _player.GetComponent<Rigidbody2D>().velocity = Vector2.zero ;
        _inimigo.GetComponent<Rigidbody2D>().velocity = Vector2.zero;

        _inimigo.GetComponent<InimigoIA>().enabled = false;
        _player.GetComponent<Jogador>().enabled = false;

        _player.GetComponent<Jogador>().direcao = 0.8f;

        _inimigo.GetComponent<SpriteRenderer>().flipX = false;

        _player.GetComponent<Collider2D>().enabled = false;
        _inimigo.GetComponent<Collider2D>().enabled = false;

        _player.GetComponent<Rigidbody2D>().gravityScale = 0;
        _inimigo.GetComponent<Rigidbody2D>().gravityScale = 0;

        yield return new WaitForSeconds(0.5f);
        
        isScore = false;
        if (!fimDePartida)
        {
            _bola.transform.position = new Vector3(0, 0.5f, 0);

            _bola.GetComponent<Rigidbody2D>().velocity = Vector2.zero;

            _bola.GetComponent<Rigidbody2D>().freezeRotation = true;
            _bola.transform.rotation = Quaternion.Euler(0, 0, 0);
            _bola.GetComponent<Rigidbody2D>().freezeRotation = false;
            
        }
        if (fimDePartida)
        {
            _bola.SetActive(false);

            _fimCanvas.SetActive(true);
            _btns.SetActive(false);

            if (vitoria)
            {
                GameObject.Find("Vitoria").GetComponent<SomAleatorio>().TocarSom();

                btAvancar.interactable = true;
                textoVencedor.text = "PARABÉNS!!! \n Você venceu " + nomeInimigo;
                confetes.SetActive(true);

                // Keeps the highest completed scene build index; with none saved GetInt returns 0,
                // so winning scene 4 over a stored 2 saves 4, while winning scene 1 leaves it.
                if (SceneManager.GetActiveScene().buildIndex > PlayerPrefs.GetInt("FaseCompleta"))
                {
                    PlayerPrefs.SetInt("FaseCompleta", SceneManager.GetActiveScene().buildIndex);
                }
            }

            if (!vitoria)
            {
                GameObject.Find("Derrota").GetComponent<SomAleatorio>().TocarSom();

                btAvancar.interactable = false;
                textoVencedor.text = "FIM DE JOGO \n Você perdeu para " + nomeInimigo;
                confetes.SetActive(false);
            }
        }

        yield return new WaitForSeconds(1.5f);

        if (!fimDePartida)
        {
            _inimigo.GetComponent<InimigoIA>().enabled = true;
            _player.GetComponent<Jogador>().enabled = true;
        }

        _player.GetComponent<Collider2D>().enabled = true;
        _inimigo.GetComponent<Collider2D>().enabled = true;

        _player.GetComponent<Rigidbody2D>().gravityScale = 1;
        _inimigo.GetComponent<Rigidbody2D>().gravityScale = 1;

        reposicionando = false;
    }

    public void Reiniciar()
    {

        // Clearing fimDePartida first makes the reset coroutine take the normal path and re-enable
        // control after its waits, while the ball and scores are reset here at once.
        fimDePartida = false;
        StartCoroutine(ContinuarPartida());

        _inimigo.GetComponent<Animator>().SetFloat("Andar", 0);

        _player.GetComponent<SpriteRenderer>().color = Color.white;
        _player.GetComponent<Jogador>().podeMover = true;

        _bola.SetActive(true);

        _bola.transform.position = new Vector3(0, 0.5f, 0);

        _bola.GetComponent<Rigidbody2D>().velocity = Vector2.zero;

        _bola.transform.rotation = Quaternion.Euler(0, 0, 0);
        _bola.GetComponent<Rigidbody2D>().freezeRotation = false;
        isScore = false;
        numero_GolsDir = 0;
        numero_GolsEsq = 0;
       

        // WaitForSeconds uses scaled time, so timeScale must be 1 for the reset coroutine to
        // finish.
        Time.timeScale = 1;
        _fimCanvas.SetActive(false);
        _btns.SetActive(true);

        // Forces the player's direcao positive whatever its sign was.
        _player.GetComponent<Jogador>().direcao = Mathf.Abs(_player.GetComponent<Jogador>().direcao);

        Physics2D.IgnoreCollision(_player.GetComponent<Collider2D>(), _inimigo.GetComponent<Collider2D>(), true);

        if (GameObject.FindGameObjectWithTag("Bola").GetComponent<Bola>().habilidadeSoberba)
        {
            GameObject.FindGameObjectWithTag("Inimigo").GetComponent<Soberba>().inicio = true;
        }

    }
}
