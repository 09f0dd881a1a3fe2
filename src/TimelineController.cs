/*
 * Skipar moves the assigned PlayableDirector's playhead to the given time in seconds, skipping
 * everything before it.
 */
using UnityEngine;
using UnityEngine.Playables;

public class TimelineController : MonoBehaviour
{
    [SerializeField] PlayableDirector playableDirector;

    public void Skipar(float tempo)
    {
        playableDirector.time = tempo;
    }
}
