// Stand-in for Unity's UI (UnityEngine.UI: Text, Button, InputField) and TextMeshPro (TMPro:
// TextMeshProUGUI): each holds its text or state, nothing is drawn.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
    }

    public class InputField : Behaviour
    {
        public string text = "";
    }
}

namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.Behaviour
    {
        public string text = "";
        public float alpha = 1;
    }
}
