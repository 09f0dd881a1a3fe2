using UnityEngine;
using UnityEngine.Playables;

[System.Serializable]
public class TypeWriterEffectPlayableAsset : PlayableAsset
{
    [TextArea(15, 20)]
    public string falasTexto; //tamanho da caixa de texto do Inspector

    //Função cria o efeito de texto da Timeline
    public override Playable CreatePlayable(PlayableGraph graph, GameObject go)
    {
        // Each clip gets its own behaviour holding its own falasTexto, so clips on one track show
        // separate lines.
        var playable = ScriptPlayable<TypewriterEffectBehaviour>.Create(graph); //define efeito a ser criado
        var clone = playable.GetBehaviour();

        clone.DefaultText = falasTexto; //escreve a parte do texto definida na Timeline

        return playable;
    }
}
