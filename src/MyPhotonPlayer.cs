using UnityEngine;
using Photon.Pun;
using Photon.Realtime;
using UnityEngine.SceneManagement;

public class MyPhotonPlayer : MonoBehaviour
{
    private PhotonView view;

    private GameObject avatar;

    private Player[] todosJogadores;

    private GameManager gm;
    private int meuNumero = 0;

    void Start()
    {
        view = GetComponent<PhotonView>();

        todosJogadores = PhotonNetwork.PlayerList;


        // Counts every other player in the room, so the index equals room size minus one: with two
        // players it is 1.
        foreach (Player p in todosJogadores)
        {
            if (p != PhotonNetwork.LocalPlayer)
            {
                meuNumero++;
            }
        }

        // _spawns needs at least as many entries as the room has players.
        avatar = PhotonNetwork.Instantiate("Player", GameManager.Instancia._spawns[meuNumero].position, Quaternion.identity);
    }

    void Update()
    {

    }
}
