/*
 * CheckChao sets chao to whether any collider on chaoMask overlaps this object's BoxCollider2D
 * bounds; call it before reading chao.
 */
using UnityEngine;

public class TaNoChao : MonoBehaviour
{
    JogadorNET player;

    public bool chao;
    public LayerMask chaoMask;

    public void CheckChao()
    {
        BoxCollider2D box = transform.GetComponent<BoxCollider2D>();

        chao = Physics2D.OverlapBox(box.bounds.center, box.bounds.size, 0, chaoMask);
    }
}
