using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;

// The engine's state is shared: tests run one at a time, each from a fresh scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The offline match, built as the start builds it.
/// </summary>
public class PartidaTestes
{
    public static T Pegar<T>(string nome)
    {
        return GameObject.Find(nome).GetComponent<T>();
    }

    // Plays the loaded match to its end: one goal in the given net, with golsFim 1.
    static GameController Fim(string gol)
    {
        GameController.instance.golsFim = 1;
        Cena.Contato("Bola", gol);
        Motor.Rodar(1.75f);
        return GameController.instance;
    }

    [Fact]
    public void GolContaUmaVezEOsJogadoresVoltamAosSeusLugares()
    {
        Cena.Carregar("Avareza");
        GameController gc = GameController.instance;
        GameObject.Find("Player").transform.position = new Vector3(0, 3, 0);

        Cena.Contato("Bola", "Gol Dir");
        Cena.Contato("Bola", "Gol Esq");
        Motor.Rodar(1.25f);
        Assert.Equal("1", gc.txt_GolsEsq.text);
        Assert.Equal(0, gc.numero_GolsDir);
        Assert.False(Pegar<Jogador>("Player").enabled || Pegar<InimigoIA>("Inimigo").enabled);

        Motor.Rodar(2);
        Assert.True(Pegar<Jogador>("Player").enabled && Pegar<InimigoIA>("Inimigo").enabled);
        Assert.Equal(new Vector3(0, 0.5f, 0), GameObject.Find("Bola").transform.position);
        Assert.True(GameObject.Find("Player").transform.position.y < -1.5f);
    }

    [Fact]
    public void VitoriaAbreOFimComConfetesESalvaAFaseSoQuandoMaior()
    {
        Cena.Carregar("Preguiça");
        GameController gc = Fim("Gol Dir");
        Assert.True(gc._fimCanvas.activeSelf && gc.confetes.activeSelf && gc.btAvancar.interactable);
        Assert.Equal("PARABÉNS!!! \n Você venceu Preguiça", gc.textoVencedor.text);
        Assert.Equal(2, PlayerPrefs.GetInt("FaseCompleta"));

        SceneManager.LoadScene("Soberba");
        Motor.Quadro();
        Assert.True(Fim("Gol Dir").vitoria);
        Assert.Equal(2, PlayerPrefs.GetInt("FaseCompleta"));
    }

    [Fact]
    public void DerrotaFechaOAvancoEReiniciarReabreAPartida()
    {
        Cena.Carregar("Ira");
        GameController gc = Fim("Gol Esq");
        Assert.Equal("FIM DE JOGO \n Você perdeu para Ira", gc.textoVencedor.text);
        Assert.False(gc.btAvancar.interactable || gc.confetes.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("FaseCompleta"));
        Motor.Rodar(2);
        Assert.False(Pegar<Jogador>("Player").enabled);

        gc.Reiniciar();
        Motor.Rodar(2.25f);
        Assert.Equal("0", gc.txt_GolsDir.text);
        Assert.False(gc._fimCanvas.activeSelf);
        Assert.True(gc._btns.activeSelf && Pegar<Jogador>("Player").enabled);
        Cena.Contato("Bola", "Gol Esq");
        Assert.Equal(1, gc.numero_GolsDir);
    }

    [Fact]
    public void GolNaoContaDepoisDoFim()
    {
        Cena.Carregar("Avareza");
        GameController.instance.fimDePartida = true;

        Cena.Contato("Bola", "Gol Dir");
        Cena.Contato("Bola", "Gol Esq");

        Assert.Equal(0, GameController.instance.numero_GolsEsq + GameController.instance.numero_GolsDir);
    }

    [Fact]
    public void PesChutamABolaEOsDoisJuntosAFazemSubir()
    {
        Cena.Carregar("Soberba");
        Rigidbody2D bola = Pegar<Rigidbody2D>("Bola");
        Cena.Contato("Bola", "PeDir");
        Assert.Equal(new Vector2(900, 700), bola.velocity);

        bola.velocity = Vector2.zero;
        Pegar<Soberba>("Soberba").forcaDoChute = 1.5f;
        Cena.Contato("Bola", "PeEsq");
        Assert.Equal(new Vector2(-1350, 1050), bola.velocity);

        GameObject.Find("Player").transform.position = new Vector3(0, 0.5f, 0);
        GameObject.Find("Soberba").transform.position = new Vector3(0.5f, 0.5f, 0);
        Motor.Quadro();
        Assert.Equal(1650, bola.velocity.y);
        Assert.True(Physics2D.GetIgnoreCollision(Pegar<Collider2D>("Bola"), Pegar<Collider2D>("Soberba")));
        Motor.Rodar(1);
        Assert.False(Physics2D.GetIgnoreCollision(Pegar<Collider2D>("Bola"), Pegar<Collider2D>("Player")));
    }

    [Fact]
    public void BolaDaIraQueimaEAtordoaOJogadorAteBaterNaParede()
    {
        // Without habilidadeIra a burning ball does nothing to the player.
        Cena.Carregar("Avareza");
        Pegar<Bola>("Bola").ira = true;
        Cena.Contato("Bola", "Player");
        Assert.True(Pegar<Jogador>("Player").podeMover);

        Cena.Carregar("Ira");
        Jogador j = Pegar<Jogador>("Player");
        Cena.Contato("Bola", "PeEsq");
        Assert.Equal(new Vector2(-1800, 1200), Pegar<Rigidbody2D>("Bola").velocity);

        Cena.Contato("Bola", "Player");
        Assert.Equal(Color.red, Pegar<SpriteRenderer>("Player").color);
        Assert.False(j.podeMover);
        Assert.True(GameObject.Find("Fogo").activeSelf);
        Motor.Rodar(1.5f);
        Assert.Equal(Color.white, Pegar<SpriteRenderer>("Player").color);
        Assert.True(j.podeMover);
        Assert.Null(GameObject.Find("Fogo"));

        Cena.Contato("Bola", "Paredes");
        Cena.Contato("Bola", "Player");
        Assert.True(j.podeMover);
    }

    [Fact]
    public void JogadorAndaPulaChutaEOlhaParaOndeVai()
    {
        Cena.Carregar("Avareza");
        Jogador j = Pegar<Jogador>("Player");
        Rigidbody2D rb = Pegar<Rigidbody2D>("Player");

        Input.eixos["Horizontal"] = -1;
        Input.apertados.Add("Jump");
        Motor.Quadro();
        Assert.Equal(new Vector2(-5, 8), rb.velocity);
        Assert.Equal(-0.8f, j.transform.localScale.x);

        // The on-screen axis counts while the keyboard's is at rest; no jump off the ground.
        Input.eixos["Horizontal"] = 0;
        CrossPlatformInputManager.SetAxis("Horizontal", 1);
        CrossPlatformInputManager.SetButtonDown("Jump");
        CrossPlatformInputManager.SetButtonDown("Fire3");
        j.transform.position = new Vector3(-4, 3, 0);
        Motor.Quadro();
        Assert.Equal(new Vector2(5, 8), rb.velocity);
        Assert.Equal(0.8f, j.direcao);
        Assert.True(Pegar<Animator>("Player").GetBool("Chute"));

        // While podeMover is false no input is read, yet inputMovimento drives him.
        j.podeMover = false;
        j.inputMovimento = new Vector2(0.5f, 0);
        CrossPlatformInputManager.SetAxis("Horizontal", -1);
        Motor.Quadro();
        Assert.Equal(2.5f, rb.velocity.x);
    }

    [Fact]
    public void InimigoVaiNaBolaParaPulaEChuta()
    {
        Cena.Carregar("Avareza");
        InimigoIA ia = Pegar<InimigoIA>("Inimigo");
        Rigidbody2D rb = Pegar<Rigidbody2D>("Inimigo");

        GameObject.Find("Bola").transform.position = new Vector3(2, 0.5f, 0);
        Motor.Quadro();
        Assert.Equal(-4, rb.velocity.x);

        ia.podeMover = false;
        Motor.Quadro();
        Assert.Equal(0, rb.velocity.x);

        Cena.Contato("Bola", "PuloIA");
        Cena.Contato("Bola", "PeIA");
        Assert.True(Pegar<Animator>("Inimigo").GetBool("Chute"));
        ia.podeMover = true;
        Motor.Quadro();
        Assert.Equal(8, rb.velocity.y);
        Assert.False(ia.podePular);
    }

    [Theory]
    [InlineData(1, -2, -1)]
    [InlineData(2, -2, 0)]
    [InlineData(3, -2, 0)]
    [InlineData(3, 6, 1)]
    public void EstiloDeJogoEscolheOAlvo(int estilo, float bolaX, float movimento)
    {
        Cena.Carregar("Avareza");
        Pegar<InimigoIA>("Inimigo").estiloDeJogo = estilo;
        GameObject.Find("Bola").transform.position = new Vector3(bolaX, 0.5f, 0);

        Motor.Quadro();

        Assert.Equal(movimento, Pegar<InimigoIA>("Inimigo").movimento.x);
    }

    [Fact]
    public void AvarezaFazOGolDelaValerDoisPorSeteSegundos()
    {
        Cena.Carregar("Avareza");
        GameController gc = GameController.instance;
        GameObject texto = Pegar<Avareza>("Avareza").textoAvareza;

        // Not before the skill's recharge.
        Cena.Contato("Bola", "Avareza");
        Assert.False(texto.activeSelf);

        Motor.Rodar(10);
        Cena.Contato("Bola", "Avareza");
        Assert.True(texto.activeSelf);
        Assert.Equal("BolaDeOuro", Pegar<SpriteRenderer>("Bola").sprite.name);
        Assert.Equal(1, Pegar<InimigoIA>("Inimigo").estiloDeJogo);
        Cena.Contato("Bola", "Gol Esq");
        Assert.Equal(2, gc.numero_GolsDir);

        Motor.Rodar(7);
        Assert.False(texto.activeSelf);
        Assert.Equal(3, Pegar<InimigoIA>("Inimigo").estiloDeJogo);
        Cena.Contato("Bola", "Gol Esq");
        Assert.Equal(3, gc.numero_GolsDir);
    }

    [Fact]
    public void SoberbaCresceDepoisDoGolDoJogadorEReiniciarDesfaz()
    {
        Cena.Carregar("Soberba");
        Soberba soberba = Pegar<Soberba>("Soberba");
        InimigoIA ia = Pegar<InimigoIA>("Soberba");
        Assert.True(Pegar<Bola>("Bola").habilidadeSoberba);

        Cena.Contato("Bola", "Gol Dir");
        Motor.Rodar(1.5f - Motor.passo);
        Assert.False(soberba.textoSoberba.activeSelf);
        Motor.Rodar(1);
        Assert.True(soberba.textoSoberba.activeSelf);
        Assert.False(ia.podeMover);
        Assert.True(soberba.transform.localScale.x > 1.05f);

        Motor.Rodar(2.25f);
        Assert.Equal(4.5f, ia.velocidade);
        Assert.Equal(1.25f, soberba.forcaDoChute);

        GameController.instance.Reiniciar();
        Motor.Quadro();
        Assert.Equal(4, ia.velocidade);
        Assert.Equal(1, soberba.forcaDoChute);
        Assert.Equal(1, soberba.transform.localScale.x);
    }

    [Fact]
    public void PreguicaDeixaOJogadorLentoPorUmTempo()
    {
        Cena.Carregar("Preguiça");
        Jogador j = Pegar<Jogador>("Player");
        InimigoIA ia = Pegar<InimigoIA>("Inimigo");
        GameObject texto = Pegar<Preguiça>("Inimigo").textoPreguica;

        Motor.Rodar(9.5f);
        Assert.Equal(5, j.velocidade);

        Motor.Rodar(0.5f);
        Assert.Equal(new[] { 2.5f, 4, 0.5f, 8 }, new[] { j.velocidade, j.forcaNoPulo, Pegar<AudioSource>("Musica").pitch, ia.velocidade });
        Assert.Equal(1, ia.estiloDeJogo);
        Assert.True(texto.activeSelf);

        Motor.Rodar(5);
        Assert.Equal(new[] { 5f, 8, 1, 4 }, new[] { j.velocidade, j.forcaNoPulo, Pegar<AudioSource>("Musica").pitch, ia.velocidade });
        Assert.Equal(2, ia.estiloDeJogo);
        Assert.False(texto.activeSelf);
    }

    [Fact]
    public void ProjetilDaLuxuriaAtordoaOJogadorEEmpurraParaADireita()
    {
        Cena.Carregar("Luxúria");
        Transform projetil = GameObject.Find("ProjetilLuxuria").transform;
        Jogador j = Pegar<Jogador>("Player");
        float x = projetil.position.x;
        Motor.Quadro();
        Assert.Equal(x - 3 * Motor.passo, projetil.position.x);

        Cena.Contato("ProjetilLuxuria", "Player");
        Motor.Quadro();
        Assert.Equal(Color.magenta, Pegar<SpriteRenderer>("Player").color);
        Assert.Equal(1.5f, Pegar<Rigidbody2D>("Player").velocity.x, 4);
        Assert.True(Physics2D.GetIgnoreCollision(Pegar<Collider2D>("Player"), Pegar<Collider2D>("Bola")));
        Assert.NotNull(GameObject.Find("EfeitoLuxuria(Clone)"));

        Motor.Rodar(1.5f);
        Assert.True(j.podeMover);
        Assert.Equal(Color.white, Pegar<SpriteRenderer>("Player").color);
        Motor.Rodar(1.5f);
        Assert.Null(GameObject.Find("ProjetilLuxuria"));
    }

    [Fact]
    public void ProjetilSoAtordoaOJogadorESoSomeSeNaoBaterNoInimigo()
    {
        Cena.Carregar("Luxúria");
        Cena.Contato("ProjetilLuxuria", "Inimigo");
        Motor.Rodar(3);
        Assert.NotNull(GameObject.Find("ProjetilLuxuria"));

        Cena.Contato("ProjetilLuxuria", "Bola");
        Assert.True(Pegar<Jogador>("Player").podeMover);
        Motor.Rodar(2);
        Cena.Contato("ProjetilLuxuria", "Player");
        Motor.Rodar(1);
        Assert.Null(GameObject.Find("ProjetilLuxuria"));

        // The stun outlives the projectile that caused it.
        Motor.Rodar(1);
        Assert.True(Pegar<Jogador>("Player").podeMover);
    }
}
