// Stand-in for Photon PUN (Photon.Pun, Photon.Realtime), a game's server that is not rebuilt here: one
// room in this process. The host puts the players in it (sala), says whose copy of the scene is running
// (LocalPlayer) and registers the prefabs that Instantiate copies, as Unity's Resources would hold them.
using System.Collections.Generic;
using UnityEngine;
using Photon.Realtime;

namespace Photon.Realtime
{
    public class Player
    {
        private static int entrados;

        // The server numbers the players in the order they come in: 1, 2, ...
        public int ActorNumber = ++entrados;
    }
}

namespace Photon.Pun
{
    public class PhotonView : MonoBehaviour
    {
        public Player Owner;

        public bool IsMine
        {
            get { return Owner == PhotonNetwork.LocalPlayer; }
        }
    }

    public static class PhotonNetwork
    {
        public static Player LocalPlayer;
        public static List<Player> sala = new List<Player>();
        public static Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

        public static Player[] PlayerList
        {
            get { return sala.ToArray(); }
        }

        /// <summary>
        /// Copies the named prefab into the scene at the position given, owned by the local player.
        /// </summary>
        public static GameObject Instantiate(string prefabName, Vector3 position, Quaternion rotation)
        {
            GameObject copia = Object.Instantiate(prefabs[prefabName], position, rotation);
            copia.GetComponent<PhotonView>().Owner = LocalPlayer;
            return copia;
        }
    }
}
