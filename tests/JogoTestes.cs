using System.Linq;
using Photon.Pun;
using Photon.Realtime;
using TMPro;
using UnityEngine;
using UnityEngine.Playables;
using UnityEngine.SceneManagement;
using UnityEngine.Timeline;
using UnityEngine.UI;
using Xunit;
using static PartidaTestes;

/// <summary>
/// Sounds, menus, the player's name, the cutscene timelines and the online match.
/// </summary>
public class JogoTestes
{
    [Fact]
    public void SonsTocamNaHoraCerta()
    {
        Cena.Carregar("Avareza");

        SomAleatorio som = Pegar<SomAleatorio>("SFX");
        som.sons = new[] { new AudioClip(), new AudioClip(), new AudioClip() };
        Assert.Equal(3, Enumerable.Range(0, 60).Select(i => { som.TocarSom(); return Pegar<AudioSource>("SFX").clip; }).Distinct().Count());
        Assert.True(Pegar<AudioSource>("SFX").isPlaying);

        // No landing sound while the players are put back.
        GameController.instance.reposicionando = true;
        Cena.Contato("Player", "Chao");
        Assert.False(Pegar<AudioSource>("Aterrisagem").isPlaying);
        GameController.instance.reposicionando = false;
        Cena.Contato("Player", "Chao");
        Assert.True(Pegar<AudioSource>("Aterrisagem").isPlaying);

        GameObject trave = Cena.Som(Cena.Novo("Trave"));
        trave.AddComponent<BoxCollider2D>().isTrigger = true;
        trave.AddComponent<SomDeChute>();
        Motor.Quadro();
        Cena.Contato("Bola", "Trave");
        Assert.True(trave.GetComponent<AudioSource>().isPlaying);

        // The button sound kept from the first scene survives; the next scene's copy destroys itself.
        GameObject btSom = GameObject.FindGameObjectWithTag("BtSom");
        SceneManager.LoadScene("Soberba");
        Motor.Quadro();
        Assert.Same(btSom, GameObject.FindGameObjectsWithTag("BtSom").Single());
    }

    [Fact]
    public void MenuPausaDespausaMudaDeCenaESai()
    {
        Cena.Carregar("Avareza");
        MudaCena menu = Pegar<MudaCena>("Avancar");

        menu.FazerSom();
        Assert.True(Pegar<AudioSource>("BtSom").isPlaying);

        menu.Pausar();
        Assert.False(menu.bts.activeSelf);
        Assert.True(menu.pause.activeSelf);
        Assert.Equal(0, Time.timeScale);

        menu.Despausar();
        Assert.Equal(1, Time.timeScale);
        Assert.False(menu.pause.activeSelf);
        Assert.True(menu.bts.activeSelf);

        menu.Pausar();
        menu.MudarCena();
        Motor.Quadro();
        Assert.Equal("Soberba", SceneManager.GetActiveScene().name);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal("Soberba", GameController.instance.nomeInimigo);

        menu.Sair();
        Assert.True(Application.encerrado);
    }

    [Fact]
    public void NomeDoJogadorESalvoEApareceNaCutscene()
    {
        Motor.Limpar();
        NomeDoJogador comCampo = Cena.Novo("ComCampo").AddComponent<NomeDoJogador>();
        comCampo.texto = Cena.Novo("Texto").AddComponent<Text>();
        comCampo.carregarNome = Cena.Novo("Campo").AddComponent<InputField>();
        comCampo.texto.text = "Ana";
        comCampo.SetNome();
        comCampo.texto.text = "";

        NomeDoJogador semCampo = Cena.Novo("SemCampo").AddComponent<NomeDoJogador>();
        semCampo.texto = Cena.Novo("Texto2").AddComponent<Text>();
        GameObject cutscene = Cena.Novo("Cutscene");
        Text fala = cutscene.AddComponent<Text>();
        TextoCutsceneInicio inicio = cutscene.AddComponent<TextoCutsceneInicio>();
        inicio.parte1 = "Olá, ";
        inicio.parte2 = "! Vamos, ";
        inicio.parte3 = ".";
        Motor.Quadro();

        Assert.Equal(new[] { "Ana", "Ana", "Ana" }, new[] { comCampo.texto.text, comCampo.carregarNome.text, semCampo.texto.text });
        Assert.Equal("Olá, Ana! Vamos, Ana.", fala.text);
    }

    static PlayableDirector Diretor(TrackAsset pista, TextMeshProUGUI texto)
    {
        PlayableDirector diretor = Cena.Novo("Diretor").AddComponent<PlayableDirector>();
        TimelineAsset timeline = new TimelineAsset();
        timeline.tracks.Add(pista);
        diretor.playableAsset = timeline;
        diretor.SetGenericBinding(pista, texto);
        diretor.Play();
        return diretor;
    }

    [Fact]
    public void FalasMostramALinhaDoClipeENadaEntreClipes()
    {
        Motor.Limpar();
        TextMeshProUGUI texto = Cena.Novo("Legenda").AddComponent<TextMeshProUGUI>();
        FalasTrack pista = new FalasTrack();
        pista.clips.Add(new TimelineClip { start = 0, duration = 1, asset = new FalasClip { falasTexto = "Quem é você?" } });
        pista.clips.Add(new TimelineClip { start = 2, duration = 1, asset = new FalasClip { falasTexto = "Sou a Ira." } });
        Diretor(pista, texto);

        Motor.Rodar(0.5f);
        Assert.Equal("Quem é você?", texto.text);
        Assert.Equal(1, texto.alpha);

        Motor.Rodar(1);
        Assert.Equal("", texto.text);
        Assert.Equal(0, texto.alpha);

        Motor.Rodar(1);
        Assert.Equal("Sou a Ira.", texto.text);
    }

    [Fact]
    public void MaquinaDeEscreverRevelaLetrasESkiparMudaOTempo()
    {
        Motor.Limpar();
        TextMeshProUGUI texto = Cena.Novo("Legenda").AddComponent<TextMeshProUGUI>();
        TypewriterEffectTrack pista = new TypewriterEffectTrack();
        pista.clips.Add(new TimelineClip { start = 0, duration = 2, asset = new TypeWriterEffectPlayableAsset { falasTexto = "abcdefghij" } });
        TimelineController controle = Cena.Novo("Controle").AddComponent<TimelineController>();
        Cena.Serializar(controle, "playableDirector", Diretor(pista, texto));

        Motor.Quadro();
        Assert.Equal("", texto.text);

        controle.Skipar(1);
        Motor.Quadro();
        Assert.Equal("abcde", texto.text);

        controle.Skipar(0.4f);
        Motor.Quadro();
        Assert.Equal("ab", texto.text);
    }

    [Fact]
    public void CadaJogadorOnlineTemSeuAvatarQueSoAndaDoSeuLado()
    {
        Cena.Carregar("Online");
        Player primeiro = Cena.Entrar();
        Player segundo = Cena.Entrar();

        GameObject[] avatares = GameObject.FindGameObjectsWithTag("Player");
        Assert.Equal(2, avatares.Length);
        Assert.Equal(new Vector3(-4, -2, 0), avatares[0].transform.position);
        Assert.Equal(new Vector3(4, -2, 0), avatares[1].transform.position);

        PhotonNetwork.LocalPlayer = primeiro;
        Input.eixos["Horizontal"] = 1;
        Input.apertados.Add("Jump");
        Motor.Quadro();

        Assert.Equal(new Vector2(5, 8), avatares[0].GetComponent<Rigidbody2D>().velocity);
        Assert.Equal(Vector2.zero, avatares[1].GetComponent<Rigidbody2D>().velocity);

        // Both already in the room when each client starts: each still takes his own spawn.
        Cena.Carregar("Online");
        PhotonNetwork.sala.AddRange(new[] { primeiro, segundo });
        foreach (Player p in PhotonNetwork.PlayerList)
        {
            PhotonNetwork.LocalPlayer = p;
            Cena.Novo("MyPhotonPlayer").AddComponent<MyPhotonPlayer>();
            Motor.Quadro();
        }
        avatares = GameObject.FindGameObjectsWithTag("Player");
        Assert.Equal(new Vector3(-4, -2, 0), avatares[0].transform.position);
        Assert.Equal(new Vector3(4, -2, 0), avatares[1].transform.position);
    }

    [Fact]
    public void GolOnlineContaUmaVezAteABolaVoltarEAcabaEmGolsFim()
    {
        Cena.Carregar("Online");
        GameControllerNET gc = GameControllerNET.instance;
        GameObject bola = GameObject.Find("Bola");
        gc.golsFim = 2;

        bola.GetComponent<Rigidbody2D>().velocity = new Vector2(3, 1);
        bola.transform.position = new Vector3(7, 0, 0);
        Cena.Contato("Bola", "Gol Dir");
        Cena.Contato("Bola", "Gol Dir");
        Assert.Equal(1, gc.numero_GolsEsq);

        Motor.Rodar(1);
        Assert.Equal("1", gc.txt_GolsEsq.text);
        Assert.False(gc.isScore);
        Assert.Equal(new Vector3(0, 0.5f, 0), bola.transform.position);
        Assert.Equal(Vector2.zero, bola.GetComponent<Rigidbody2D>().velocity);

        Cena.Contato("Bola", "Gol Dir");
        Motor.Rodar(1);
        Assert.True(gc.fimDePartida);
        Assert.False(bola.activeSelf);

        bola.SendMessage("OnTriggerEnter2D", Pegar<Collider2D>("Gol Esq"));
        Assert.Equal(0, gc.numero_GolsDir);
    }
}
