using TMPro;
using UnityEngine;
using UnityEngine.Playables;
using UnityEngine.Timeline;

internal class TypewriterEffectBehaviour : PlayableBehaviour
{
    public string DefaultText; //aqui ficará o texto a ser escrito

    public override void ProcessFrame(Playable playable, FrameData info, object playerData)
    {
        var text = playerData as TextMeshProUGUI; //Armazena o componente de texto da Timeline na variável text

        // Does nothing when no TextMeshProUGUI is bound to the track.
        if (text == null) return;

        //calcula quando o texto deve ser exibido na Timeline
        float progress = (float)(playable.GetTime() / playable.GetDuration());

        //calcula quantas leitras devem ser exibidas a partir de uma porcentagem
        var textToShow = Mathf.RoundToInt(Mathf.Clamp01(progress) * DefaultText.Length);

        // Clamping keeps the count within 0..Length; for example, a 10-character text at 32% of
        // the clip shows 3 characters. DefaultText must not be null.
        text.text = DefaultText.Substring(0, textToShow); //remove o texto que tem que aparecer depois

    }
}
