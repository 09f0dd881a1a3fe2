/*
 * Spawns the local player's networked avatar through Photon at a spawn point chosen by join order:
 * Start counts earlier actors to get a zero-based index, then instantiates the "Player" prefab at
 * GameManager.Instancia._spawns at that index.
 */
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

        // The player list is read once in Start, so only players already in the room affect the
        // index.
        todosJogadores = PhotonNetwork.PlayerList;


        // Counts the players who joined the room before this one: the first has 0, the second 1.
        foreach (Player p in todosJogadores)
        {
            if (p.ActorNumber < PhotonNetwork.LocalPlayer.ActorNumber)
            {
                meuNumero++;
            }
        }

        // The index must lie within _spawns; for example, the third player to join uses
        // _spawns[2].
        avatar = PhotonNetwork.Instantiate("Player", GameManager.Instancia._spawns[meuNumero].position, Quaternion.identity);
    }

    void Update()
    {

    }
}
