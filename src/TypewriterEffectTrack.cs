/*
 * Timeline track that binds to a TextMeshProUGUI and reveals clip text progressively over each
 * clip.
 */
using TMPro;
using UnityEngine;
using UnityEngine.Playables;
using UnityEngine.Timeline;

/// <summary>
/// Only TypeWriterEffectPlayableAsset clips, with a capital W, can be placed on this track.
/// </summary>
[TrackClipType(typeof(TypeWriterEffectPlayableAsset))]
[TrackBindingType(typeof(TextMeshProUGUI))]
public class TypewriterEffectTrack : TrackAsset
{
}
