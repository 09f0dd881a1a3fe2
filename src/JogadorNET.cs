using UnityEngine;
using Photon.Pun;

public class JogadorNET : Jogador
{
    private PhotonView view;

    void Awake()
    {
        view = GetComponent<PhotonView>();
    }

    /// <summary>
    /// The online avatar moves, jumps and kicks as Jogador, only on its owner's side.
    /// </summary>
    protected override void Update()
    {
        if (view.IsMine)
        {
            base.Update();
        }
    }
}
