/*
 * Saves the player's name to PlayerPrefs under "Nome" and shows it back in a Text and, if one is
 * assigned, an InputField.
 */
using UnityEngine;
using UnityEngine.UI;

public class NomeDoJogador : MonoBehaviour
{
    public Text texto;
    public InputField carregarNome;

    public string nome;
    public string salvarNome;

    public void SetNome()
    {
        // Saves whatever the texto label currently shows, not the input field's content.
        salvarNome = texto.text;
        PlayerPrefs.SetString("Nome", salvarNome);
    }

    public void PegarNomePlaceholder()
    {
        nome = PlayerPrefs.GetString("Nome");
        carregarNome.text = nome;
    }
    public void PegarNome()
    {
        nome = PlayerPrefs.GetString("Nome");
        texto.text = nome;
    }

    void Start()
    {
        // carregarNome is optional; without it, only the label is filled.
        if (carregarNome != null)
            PegarNomePlaceholder();

        PegarNome();
    }
}
