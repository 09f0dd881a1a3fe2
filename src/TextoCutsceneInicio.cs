/*
 * Builds cutscene text by inserting the player name saved under "Nome" between the three text
 * parts set in the Inspector.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextoCutsceneInicio : MonoBehaviour
{
    private Text texto;
    private string nome;
    [TextArea(15, 20)]
    public string parte1;
    [TextArea(15, 20)]
    public string parte2;
    [TextArea(15, 20)]
    public string parte3;

    void Start()
    {
        texto = GetComponent<Text>();
        nome = PlayerPrefs.GetString("Nome");
    }

    void Update()
    {
        // The text is rebuilt every frame, so runtime edits to the parts appear immediately, but
        // the name is read only once, in Start.
        texto.text = parte1 + nome + parte2 + nome + parte3;
    }
}
