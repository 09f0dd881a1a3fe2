// Stand-in for Unity's Playables and Timeline (UnityEngine.Playables, UnityEngine.Timeline): a director
// that plays a timeline's tracks frame by frame, each through its mixer, with the clips' playables as
// the mixer's inputs. No blend curves (a clip weighs 1 while the playhead is in it, else 0), no editor
// preview.
using System;
using System.Collections.Generic;
using UnityEngine.Timeline;

namespace UnityEngine.Playables
{
    public class PlayableGraph
    {
    }

    public struct FrameData
    {
    }

    public class PlayableBehaviour
    {
        public virtual void ProcessFrame(Playable playable, FrameData info, object playerData)
        {
        }
    }

    public class Playable
    {
        internal Playable[] entradas;
        internal float[] pesos;
        internal double tempo;
        internal double duracao;
        internal PlayableBehaviour comportamento;

        internal Playable Iniciar(int inputCount)
        {
            entradas = new Playable[inputCount];
            pesos = new float[inputCount];
            return this;
        }

        public static Playable Create(PlayableGraph graph, int inputCount = 0)
        {
            return new Playable().Iniciar(inputCount);
        }

        public int GetInputCount()
        {
            return entradas.Length;
        }

        public float GetInputWeight(int inputIndex)
        {
            return pesos[inputIndex];
        }

        public Playable GetInput(int inputPort)
        {
            return entradas[inputPort];
        }

        public double GetTime()
        {
            return tempo;
        }

        public double GetDuration()
        {
            return duracao;
        }
    }

    public class ScriptPlayable<T> : Playable where T : PlayableBehaviour, new()
    {
        public static new ScriptPlayable<T> Create(PlayableGraph graph, int inputCount = 0)
        {
            ScriptPlayable<T> playable = new ScriptPlayable<T> { comportamento = new T() };
            playable.Iniciar(inputCount);
            return playable;
        }

        public T GetBehaviour()
        {
            return (T)comportamento;
        }
    }

    public class PlayableAsset : Object
    {
        public virtual Playable CreatePlayable(PlayableGraph graph, GameObject owner)
        {
            return Playable.Create(graph);
        }
    }

    public class PlayableDirector : MonoBehaviour
    {
        public double time;
        public PlayableAsset playableAsset;
        Dictionary<Object, Object> ligacoes = new Dictionary<Object, Object>();
        List<Playable> mixers;

        public void SetGenericBinding(Object key, Object value)
        {
            ligacoes[key] = value;
        }

        /// <summary>
        /// Builds the graph: each track's mixer, with its clips' playables as inputs.
        /// </summary>
        public void Play()
        {
            PlayableGraph grafo = new PlayableGraph();
            mixers = new List<Playable>();
            foreach (TrackAsset pista in ((TimelineAsset)playableAsset).tracks)
            {
                Playable mixer = pista.CreateTrackMixer(grafo, gameObject, pista.clips.Count);
                for (int i = 0; i < pista.clips.Count; i++)
                    mixer.entradas[i] = pista.clips[i].asset.CreatePlayable(grafo, gameObject);
                mixers.Add(mixer);
            }
        }

        // Evaluates the tracks at the playhead, then moves it on by the frame's time.
        void Update()
        {
            if (mixers == null)
                return;
            List<TrackAsset> pistas = ((TimelineAsset)playableAsset).tracks;
            for (int p = 0; p < pistas.Count; p++)
            {
                Playable mixer = mixers[p];
                ligacoes.TryGetValue(pistas[p], out Object ligado);
                for (int i = 0; i < pistas[p].clips.Count; i++)
                {
                    TimelineClip clip = pistas[p].clips[i];
                    mixer.entradas[i].tempo = time - clip.start;
                    mixer.entradas[i].duracao = clip.duration;
                    mixer.pesos[i] = time >= clip.start && time < clip.start + clip.duration ? 1 : 0;
                }
                mixer.comportamento?.ProcessFrame(mixer, new FrameData(), ligado);
                for (int i = 0; i < pistas[p].clips.Count; i++)
                {
                    if (mixer.pesos[i] > 0)
                        mixer.entradas[i].comportamento?.ProcessFrame(mixer.entradas[i], new FrameData(), ligado);
                }
            }
            time += Time.deltaTime;
        }
    }
}

namespace UnityEngine.Timeline
{
    using UnityEngine.Playables;

    [AttributeUsage(AttributeTargets.Class)]
    public class TrackClipTypeAttribute : Attribute
    {
        public TrackClipTypeAttribute(Type clipClass)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class TrackBindingTypeAttribute : Attribute
    {
        public TrackBindingTypeAttribute(Type type)
        {
        }
    }

    public interface IPropertyCollector
    {
        void AddFromName<T>(string name) where T : Component;
    }

    public interface IPropertyPreview
    {
        void GatherProperties(PlayableDirector director, IPropertyCollector driver);
    }

    public class TimelineClip
    {
        public double start;
        public double duration;
        public PlayableAsset asset;
    }

    public class TrackAsset : PlayableAsset
    {
        public List<TimelineClip> clips = new List<TimelineClip>();

        public virtual Playable CreateTrackMixer(PlayableGraph graph, GameObject go, int inputCount)
        {
            return Playable.Create(graph, inputCount);
        }
    }

    public class TimelineAsset : PlayableAsset
    {
        public List<TrackAsset> tracks = new List<TrackAsset>();
    }
}
