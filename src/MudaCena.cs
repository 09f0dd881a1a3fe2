/*
 * UI button handlers that load a scene by name, quit, and toggle a pause panel against a group of
 * buttons, playing a click through the SomAleatorio on the object tagged BtSom, found in Start.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MudaCena : MonoBehaviour
{
    public GameObject pause;
    public GameObject bts;

    public string cena;

    SomAleatorio sombt;
    private void Start()
    {
        sombt = GameObject.FindGameObjectWithTag("BtSom").GetComponent<SomAleatorio>();
    }

    public void MudarCena()
    {
        SceneManager.LoadScene(cena);
        // The time scale persists across scene loads, so it is reset to 1 here so that a scene
        // opened from the pause menu does not start frozen.
        Time.timeScale = 1;
        sombt.TocarSom();
    }
    public void Sair()
    {
        Application.Quit();
        sombt.TocarSom();
    }
    public void Pausar()
    {
        bts.SetActive(false);
        // A time scale of 0 halts all scaled time until Despausar or MudarCena sets it back to 1.
        Time.timeScale = 0;
        pause.SetActive(true);
        sombt.TocarSom();
    }
    public void Despausar()
    {
        Time.timeScale = 1;
        pause.SetActive(false);
        bts.SetActive(true);
    }
    public void FazerSom()
    {
        sombt.TocarSom();
    }
}
