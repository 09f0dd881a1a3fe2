// Stand-in for Unity's scene loading (UnityEngine.SceneManagement). The host registers the scenes, in
// build order, each as the code that builds its objects.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
        public string name;
    }

    public static class SceneManager
    {
        static List<(string nome, Action construir)> cenas = new List<(string, Action)>();
        static Scene ativa;
        static string pendente;

        public static void AdicionarCena(string nome, Action construir)
        {
            cenas.Add((nome, construir));
        }

        // As in Unity, the load finishes later: at the start of the next frame.
        public static void LoadScene(string sceneName)
        {
            if (!cenas.Any(c => c.nome == sceneName))
                throw new ArgumentException("Cena não registrada: " + sceneName);
            pendente = sceneName;
        }

        public static Scene GetActiveScene()
        {
            return ativa;
        }

        /// <summary>
        /// Destroys the objects that DontDestroyOnLoad didn't keep and builds the pending scene.
        /// </summary>
        internal static void CarregarPendente()
        {
            if (pendente == null)
                return;
            foreach (GameObject g in Motor.objetos.Where(g => !g.manter).ToList())
                g.Destruir();
            int indice = cenas.FindIndex(c => c.nome == pendente);
            ativa = new Scene { buildIndex = indice, name = pendente };
            pendente = null;
            cenas[indice].construir();
        }
    }
}
