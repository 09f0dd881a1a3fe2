using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The start: loads the named enemy's match (Avareza when none is named) and plays the host's events
/// read from standard input, one a line, printing the scoreboard and the texts shown after each:
///   eixo X            the keyboard's horizontal axis, -1 to 1
///   pular | chutar    presses jump or kick, for one frame
///   contato A, B      a contact between the objects named A and B
///   esperar S         S seconds of frames
///   reiniciar         the end screen's restart button
/// </summary>
public static class Program
{
    public static int Main(string[] args)
    {
        string inimigo = args.Length > 0 ? args[0] : "Avareza";
        if (Array.IndexOf(Cena.inimigos, inimigo) < 0)
        {
            Console.WriteLine("Inimigos: " + string.Join(", ", Cena.inimigos));
            return 1;
        }

        Cena.Carregar(inimigo);
        Mostrar();

        string linha;
        while ((linha = Console.ReadLine()) != null)
        {
            string[] partes = linha.Trim().Split(' ', 2);
            switch (partes[0])
            {
                case "eixo":
                    Input.eixos["Horizontal"] = float.Parse(partes[1], CultureInfo.InvariantCulture);
                    break;
                case "pular":
                    Input.apertados.Add("Jump");
                    Motor.Quadro();
                    break;
                case "chutar":
                    Input.apertados.Add("Fire3");
                    Motor.Quadro();
                    break;
                case "contato":
                    string[] nomes = partes[1].Split(',');
                    Cena.Contato(nomes[0].Trim(), nomes[1].Trim());
                    break;
                case "esperar":
                    Motor.Rodar(float.Parse(partes[1], CultureInfo.InvariantCulture));
                    break;
                case "reiniciar":
                    GameController.instance.Reiniciar();
                    break;
                default:
                    Console.WriteLine("? " + linha);
                    continue;
            }
            Mostrar();
        }
        return 0;
    }

    static void Mostrar()
    {
        GameController gc = GameController.instance;
        Console.WriteLine("Placar: " + gc.txt_GolsEsq.text + " x " + gc.txt_GolsDir.text);

        foreach (GameObject aviso in Cena.avisos)
        {
            if (aviso.activeSelf)
                Console.WriteLine("  " + aviso.GetComponent<UnityEngine.UI.Text>().text);
        }

        if (gc._fimCanvas.activeSelf)
            Console.WriteLine("  " + gc.textoVencedor.text.Replace("\n", ""));
    }
}
