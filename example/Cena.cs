/*
 * Builds the game's scenes in code and drives them for the console host. On the first Carregar
 * each enemy name, then "Online", is registered with SceneManager, so their order gives the build
 * indices, and a builder runs only when a frame loads its pending scene. Partida and Online both
 * start from Campo, which fills the shared placar and crowd fields they then hand to the ball.
 * Partida also refills avisos with the hidden skill texts Program prints. Contato delivers
 * contacts by SendMessage where a physics step would, and Entrar puts a new local player in the
 * Photon room.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Photon.Pun;
using Photon.Realtime;

/// <summary>
/// Unity's part: builds in code the game's scenes as Unity would load them, with the values a scene
/// sets, and blank placeholders for sprites, clips and gradients.
/// </summary>
public static class Cena
{
    /// <summary>
    /// The order is the build order (Avareza 0 to Luxúria 4, then Online 5) and also the advance
    /// button's sequence.
    /// </summary>
    public static readonly string[] inimigos = { "Avareza", "Soberba", "Preguiça", "Ira", "Luxúria" };

    // The skill texts of the match, for the start to show.
    public static List<GameObject> avisos = new List<GameObject>();

    /// <summary>
    /// AdicionarCena appends without checking names, so without this guard every Carregar would
    /// register all six scenes again.
    /// </summary>
    private static bool registradas;
    /// <summary>
    /// Filled by Campo and read by Partida and Online when they wire the ball, so Campo must run
    /// first; each new scene replaces them.
    /// </summary>
    private static GameObject placar;
    private static GameObject torcidaEsq;
    private static GameObject torcidaDir;

    /// <summary>
    /// A fresh start in the named scene, after its first frame.
    /// </summary>
    public static void Carregar(string nome)
    {
        if (!registradas)
        {
            // A foreach variable is new on each pass, so each lambda builds the match for its own
            // enemy rather than the last one.
            foreach (string inimigo in inimigos)
                SceneManager.AdicionarCena(inimigo, () => Partida(inimigo));
            SceneManager.AdicionarCena("Online", Online);
            registradas = true;
        }

        Motor.Limpar();
        // LoadScene only marks the scene as pending; the frame run next builds it.
        SceneManager.LoadScene(nome);
        Motor.Quadro();
    }

    /// <summary>
    /// A contact between two objects of the scene: OnTriggerEnter2D when either is a trigger, else
    /// OnCollisionEnter2D, to both; none when a collider is off or the pair is ignored.
    /// </summary>
    public static void Contato(string nomeA, string nomeB)
    {
        GameObject a = GameObject.Find(nomeA);
        GameObject b = GameObject.Find(nomeB);
        Collider2D ca = a.GetComponent<Collider2D>();
        Collider2D cb = b.GetComponent<Collider2D>();

        // IgnoreCollision stores both orders of a pair, so one lookup covers either; positions are
        // never compared, so the contact is delivered wherever the objects stand.
        if (!ca.enabled || !cb.enabled || Physics2D.GetIgnoreCollision(ca, cb))
            return;

        // For "contato Bola, Gol Dir", Gol Dir is a trigger, so Bola gets Gol Dir's collider and
        // Gol Dir gets Bola's.
        if (ca.isTrigger || cb.isTrigger)
        {
            a.SendMessage("OnTriggerEnter2D", cb);
            b.SendMessage("OnTriggerEnter2D", ca);
        }
        else
        {
            // Each side's Collision2D carries the other object, so a handler reads its partner
            // from collision.gameObject.
            a.SendMessage("OnCollisionEnter2D", new Collision2D(b));
            b.SendMessage("OnCollisionEnter2D", new Collision2D(a));
        }
    }

    /// <summary>
    /// A player joins the room: his copy of the scene starts MyPhotonPlayer, which spawns his avatar.
    /// </summary>
    public static Player Entrar()
    {
        Player p = new Player();
        // The player joins the room and becomes local before MyPhotonPlayer exists, so that
        // component finds him when it starts.
        PhotonNetwork.sala.Add(p);
        PhotonNetwork.LocalPlayer = p;
        Novo("MyPhotonPlayer").AddComponent<MyPhotonPlayer>();
        Motor.Quadro();
        return p;
    }

    // Sets a private [SerializeField] field, as the scene's data does.
    public static void Serializar(object componente, string campo, object valor)
    {
        // Only fields declared on the component's own type match: a private field of a base class,
        // or a wrong name, leaves GetField null and SetValue throws.
        componente.GetType().GetField(campo, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(componente, valor);
    }

    public static GameObject Novo(string nome, string tag = "Untagged", float x = 0, float y = 0, bool ativo = true)
    {
        GameObject g = new GameObject(nome) { tag = tag };
        g.transform.position = new Vector3(x, y, 0);
        g.SetActive(ativo);
        return g;
    }

    public static GameObject Som(GameObject g)
    {
        g.AddComponent<AudioSource>();
        // With a single clip, SomAleatorio's random pick can only be index 0, so every TocarSom
        // plays this placeholder named after the object.
        g.AddComponent<SomAleatorio>().sons = new[] { new AudioClip { name = g.name } };
        return g;
    }

    static GameObject Gatilho(string nome, string tag, float x, float y)
    {
        GameObject g = Novo(nome, tag, x, y);
        g.AddComponent<BoxCollider2D>().isTrigger = true;
        return g;
    }

    static Text Texto(string nome, string texto, bool ativo = true)
    {
        Text t = Novo(nome, "Untagged", 0, 0, ativo).AddComponent<Text>();
        t.text = texto;
        return t;
    }

    static GameObject Aviso(string nome, string texto)
    {
        GameObject g = Texto(nome, texto, false).gameObject;
        // Hidden at first; Program prints a text from avisos only while it is active.
        avisos.Add(g);
        return g;
    }

    // A player's body, on layer 3, standing on the ground.
    static GameObject Corpo(GameObject g, string tag, float x)
    {
        g.tag = tag;
        g.layer = 3;
        g.transform.position = new Vector3(x, -2, 0);
        g.AddComponent<Rigidbody2D>();
        g.AddComponent<BoxCollider2D>();
        g.AddComponent<Animator>();
        g.AddComponent<SpriteRenderer>();
        // 1 << 6 is 64, the bit for layer 6, which Campo gives the ground; OverlapBox keeps a
        // collider when layerMask & (1 << layer) is not zero.
        g.AddComponent<TaNoChao>().chaoMask = 1 << 6;
        return g;
    }

    // The player's control, offline or online.
    static void Controle<T>(GameObject g) where T : Jogador, new()
    {
        T j = g.AddComponent<T>();
        j.velocidade = 5;
        j.forcaNoPulo = 8;
        // Jogador writes ±direcao into localScale.x every frame, so 0.8 keeps the offline player's
        // width at the 0.8 scale Partida gives him.
        j.direcao = 0.8f;
        g.AddComponent<PlayerInput>();
    }

    // The ground (layer 6), the goals, the walls, the scoreboard's and crowd's animators and the ball.
    static GameObject Campo()
    {
        GameObject chao = Novo("Chao", "Untagged", 0, -3);
        chao.layer = 6;
        BoxCollider2D colisor = chao.AddComponent<BoxCollider2D>();
        // The ground spans x −20 to 20 and y −3.7 to −2.3; the player's box at y −2 with scale 0.8
        // reaches down to −2.4, so the two overlap.
        colisor.size = new Vector2(40, 1.4f);
        colisor.isTrigger = true;

        Gatilho("Gol Esq", "Gol Esq", -8, -1);
        Gatilho("Gol Dir", "Gol Dir", 8, -1);
        Gatilho("ChaoGol", "ChaoGol", 7, -2);
        Novo("Paredes", "Paredes", 0, 5).AddComponent<BoxCollider2D>().size = new Vector2(20, 1);

        placar = Novo("Placar");
        placar.AddComponent<Animator>();
        torcidaEsq = Novo("TorcidaEsq");
        torcidaEsq.AddComponent<Animator>();
        torcidaDir = Novo("TorcidaDir");
        torcidaDir.AddComponent<Animator>();

        // The ball starts at (0, 0.5), the spot GameControllerNET puts it back to after a goal.
        GameObject bola = Novo("Bola", "Bola", 0, 0.5f);
        bola.AddComponent<Rigidbody2D>();
        bola.AddComponent<CircleCollider2D>();
        return bola;
    }

    static void Partida(string inimigo)
    {
        avisos.Clear();
        GameObject bola = Campo();
        GameObject.Find("Chao").AddComponent<Aterrissando>();

        GameObject player = Corpo(Novo("Player"), "Player", -4);
        player.transform.localScale = new Vector3(0.8f, 0.8f, 1);
        Controle<Jogador>(player);
        // Each foot trigger sits 0.5 in front of its body (−4 to −3.5, 4 to 3.5) at y −2.3, as a
        // root object, not a child of the body.
        Gatilho("PeDir", "PeDir", -3.5f, -2.3f);

        // Only the Soberba match names the enemy "Soberba"; elsewhere it is "Inimigo", while the
        // tag is "Inimigo" in every match.
        GameObject ini = Som(Corpo(Novo(inimigo == "Soberba" ? "Soberba" : "Inimigo"), "Inimigo", 4));
        InimigoIA ia = ini.AddComponent<InimigoIA>();
        // Style 2: InimigoIA chases the ball only while x > 0, otherwise walks back to its start
        // at x 4.
        ia.estiloDeJogo = 2;
        ia.velocidade = 4;
        ia.forcaNoPulo = 8;
        ini.AddComponent<Habilidade>().tempoDeRecarga = 10;
        Gatilho("PeEsq", "PeEsq", 3.5f, -2.3f);
        Gatilho("PeIA", "Untagged", 3.5f, -2.3f).AddComponent<PeIA>();
        Gatilho("PuloIA", "Untagged", 3, -1).AddComponent<PuloIA>();

        Som(bola);
        // This same sprite object becomes Avareza's bolaNormal below, so it must be set before the
        // switch.
        bola.AddComponent<SpriteRenderer>().sprite = new Sprite { name = "Bola" };
        bola.AddComponent<TrailRenderer>();
        Bola b = bola.AddComponent<Bola>();
        b.letreiroGols = placar;
        b.torcidaEsq = torcidaEsq;
        b.torcidaDir = torcidaDir;
        b.fogo = Novo("Fogo", "Untagged", 0, 0, false);

        GameController gc = Novo("GameController").AddComponent<GameController>();
        gc.txt_GolsEsq = Texto("GolsEsq", "0");
        gc.txt_GolsDir = Texto("GolsDir", "0");
        gc.golsFim = 5;
        gc.posicaoPlayer = new Vector3(-4, -2, 0);
        gc.posicaoInimigo = new Vector3(4, -2, 0);
        gc._btns = Novo("Botoes");
        gc._fimCanvas = Novo("FimCanvas", "Untagged", 0, 0, false);
        gc.confetes = Novo("Confetes", "Untagged", 0, 0, false);
        gc.confetes.AddComponent<ParticleSystem>();
        gc.textoVencedor = Texto("TextoVencedor", "");
        gc.nomeInimigo = inimigo;
        gc.btAvancar = Novo("Avancar").AddComponent<Button>();

        // The advance button leads to the next enemy; the pause button is on the same buttons.
        MudaCena mc = gc.btAvancar.gameObject.AddComponent<MudaCena>();
        // Wraps around: Luxúria is index 4, and (4 + 1) % 5 = 0, so its button leads back to
        // Avareza.
        mc.cena = inimigos[(System.Array.IndexOf(inimigos, inimigo) + 1) % inimigos.Length];
        mc.pause = Novo("Pausa", "Untagged", 0, 0, false);
        mc.bts = gc._btns;

        Som(Novo("SFX", "SFX"));
        Som(Novo("Vitoria"));
        Som(Novo("Derrota"));
        Som(Novo("Aterrisagem"));
        Novo("Musica").AddComponent<AudioSource>();
        Som(Novo("BtSom", "BtSom")).AddComponent<SomBotoes>();

        // Names compare exactly, accents included; a name without a case gets no skill objects.
        switch (inimigo)
        {
            case "Avareza":
                GameObject gatilho = Som(Gatilho("Avareza", "Untagged", 3, -2));
                Avareza a = gatilho.AddComponent<Avareza>();
                a._rastro = Novo("Rastro");
                a._rastro.AddComponent<TrailRenderer>();
                a.textoAvareza = Aviso("TextoAvareza", "AVAREZA! Cada gol dela vale 2");
                a.bolaNormal = bola.GetComponent<SpriteRenderer>().sprite;
                a.bolaEspecial = new Sprite { name = "BolaDeOuro" };
                a.corDoRastro = new Gradient();
                a.corDoRastro2 = new Gradient();
                a.corOriginal = new Gradient();
                a.corOriginal2 = new Gradient();
                Novo("Pé", "Pé");
                break;
            case "Soberba":
                // Unlike Avareza's separate trigger, the Soberba and Preguiça skills sit on the
                // enemy body itself.
                Soberba s = ini.AddComponent<Soberba>();
                s.escalaDoTamanho = 1;
                s.velocidade = 4;
                s.duracao = 3;
                s.textoSoberba = Aviso("TextoSoberba", "SOBERBA! Ela cresce a cada gol seu");
                break;
            case "Preguiça":
                Preguiça p = ini.AddComponent<Preguiça>();
                p.duracao = 5;
                p.textoPreguica = Aviso("TextoPreguica", "PREGUIÇA! Você está lento");
                break;
            case "Ira":
                // Ira adds no skill component: the ball's flag and the PeIra trigger at the
                // enemy's foot carry it.
                b.habilidadeIra = true;
                Gatilho("PeIra", "PeIra", 3.5f, -2.3f);
                break;
            case "Luxúria":
                GameObject projetil = Som(Gatilho("ProjetilLuxuria", "Untagged", 6, -2));
                projetil.AddComponent<SpriteRenderer>();
                ProjetilLuxuria pl = projetil.AddComponent<ProjetilLuxuria>();
                pl.velocidade = 3;
                // effect is private, so it is set by reflection as the scene's data would.
                Serializar(pl, "effect", Motor.Prefab("EfeitoLuxuria").AddComponent<ParticleSystem>());
                break;
        }
    }

    // The online match: each player's copy spawns his avatar from the "Player" prefab.
    static void Online()
    {
        GameObject bola = Campo();
        // BolaNET takes Bola's place, and this scene builds no enemy or skill objects.
        BolaNET b = bola.AddComponent<BolaNET>();
        b.letreiroGols = placar;
        b.torcidaEsq = torcidaEsq;
        b.torcidaDir = torcidaDir;

        GameObject avatar = Motor.Prefab("Player");
        // The PhotonView goes on before Controle adds JogadorNET, whose Awake looks it up.
        avatar.AddComponent<PhotonView>();
        Corpo(avatar, "Player", 0);
        Controle<JogadorNET>(avatar);
        PhotonNetwork.prefabs["Player"] = avatar;

        GameManager gm = Novo("GameManager").AddComponent<GameManager>();
        // The two spawn points are the offline places, x −4 and 4 on the ground line y −2.
        gm._spawns = new[] { Novo("Spawn1", "Untagged", -4, -2).transform, Novo("Spawn2", "Untagged", 4, -2).transform };

        GameControllerNET gc = Novo("GameController").AddComponent<GameControllerNET>();
        gc.txt_GolsEsq = Texto("GolsEsq", "0");
        gc.txt_GolsDir = Texto("GolsDir", "0");
        gc.golsFim = 5;
    }
}
