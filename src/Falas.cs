/*
 * Defines a Timeline track of speech lines: each FalasClip copies its text into a new
 * FalasBehaviour when the graph is built, and FalasTrack binds to a TextMeshProUGUI and mixes its
 * clips through FalasTrackMixer.
 */
using UnityEngine.Playables;
using UnityEngine.Timeline;
using TMPro;

public class FalasBehaviour : PlayableBehaviour
{
    public string falasTexto;
}

public class FalasClip : PlayableAsset
{
    public string falasTexto;

    public override Playable CreatePlayable(PlayableGraph graph, UnityEngine.GameObject owner)
    {
        var playable = ScriptPlayable<FalasBehaviour>.Create(graph,0);
        var clone = playable.GetBehaviour();

        clone.falasTexto = falasTexto;

        return playable;
    }
}

[TrackClipType(typeof(FalasClip))]
[TrackBindingType(typeof(TextMeshProUGUI))]
public class FalasTrack : TrackAsset
{
    public override Playable CreateTrackMixer(PlayableGraph graph, UnityEngine.GameObject go, int inputCount)
    {
        return ScriptPlayable<FalasTrackMixer>.Create(graph, inputCount);
    }
}
