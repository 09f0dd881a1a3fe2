// Stand-in for the Standard Assets' CrossPlatformInput (UnityStandardAssets.CrossPlatformInput): the
// on-screen controls' virtual axes and buttons; a button set down stays down for one frame.
using System.Collections.Generic;

namespace UnityStandardAssets.CrossPlatformInput
{
    public static class CrossPlatformInputManager
    {
        internal static Dictionary<string, float> eixos = new Dictionary<string, float>();
        internal static HashSet<string> apertados = new HashSet<string>();

        public static float GetAxis(string name)
        {
            return eixos.TryGetValue(name, out float v) ? v : 0;
        }

        public static bool GetButtonDown(string name)
        {
            return apertados.Contains(name);
        }

        public static void SetAxis(string name, float value)
        {
            eixos[name] = value;
        }

        public static void SetButtonDown(string name)
        {
            apertados.Add(name);
        }
    }
}
