using TMPro;
using UnityEngine;
using UnityEngine.Playables;
using UnityEngine.Timeline;

public class TypewriterEffectPlayableAsset : PlayableAsset, IPropertyPreview
{

    //Cria o efeito de texto
    public override Playable CreatePlayable(PlayableGraph graph, GameObject owner)
    {
        // Text is read once, when the graph is built, so reassigning it later does not change a
        // playable that already exists.
        var playable = ScriptPlayable<TypewriterEffectBehaviour>.Create(graph); //define script sendo modificado
        var behaviour = playable.GetBehaviour(); //Modifica o texto escrito
        behaviour.DefaultText = Text; //guarda o texto definido no Inspector, na posição da Timeline

        return playable;
    }

    //Onde serão definidas as variáveis de configuração
    public string Text = "This is the default text to display";

    //Aplica uma animação preview no texto para fins de teste
    public void GatherProperties(PlayableDirector director, IPropertyCollector driver)
    {
        driver.AddFromName<TextMeshProUGUI>("m_Text");
    }
}
