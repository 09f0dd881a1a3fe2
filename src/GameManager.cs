/*
 * Holds the online match's spawn points; Instancia is the last one awakened.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
    public static GameManager Instancia;

    public Transform[] _spawns;

    private void Awake()
    {
        Instancia = this;
    }
}
