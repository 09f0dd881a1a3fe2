/*
 * Writes the active dialogue clip's text to the bound TextMeshProUGUI each frame, using the clip's
 * weight as alpha.
 */
using TMPro;
using UnityEngine;
using UnityEngine.Playables;

public class FalasTrackMixer : PlayableBehaviour
{
    public override void ProcessFrame(Playable playable, FrameData info, object playerData)
    {
        var textoNaTela = playerData as TextMeshProUGUI;

        string texto = "";
        float alpha = 0;

        if (!textoNaTela)
            return;

        int inputCount = playable.GetInputCount();

        // The last input with positive weight wins: with weights 0.8 at input 0 and 0.2 at input
        // 1, input 1's text shows at alpha 0.2; with none, the text is cleared and hidden.
        for(int i = 0; i < inputCount; i++)
        {
            float influencia = playable.GetInputWeight(i);
            if(influencia > 0)
            {
                var input = (ScriptPlayable<FalasBehaviour>)playable.GetInput(i);
                var data = input.GetBehaviour();

                texto = data.falasTexto;
                alpha = influencia;
            }
        }


        textoNaTela.text = texto;
        textoNaTela.alpha = alpha;

    }
}
