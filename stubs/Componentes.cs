// Stand-in for Unity's animation, rendering and audio components (UnityEngine: Animator,
// SpriteRenderer, Sprite, TrailRenderer, Gradient, AudioSource, AudioClip, ParticleSystem). Nothing is
// drawn or heard: each keeps what it is told, so it can be read back.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        // Bools and triggers are kept as 1 or 0.
        Dictionary<string, float> parametros = new Dictionary<string, float>();

        public void SetTrigger(string name)
        {
            parametros[name] = 1;
        }

        public void SetBool(string name, bool value)
        {
            parametros[name] = value ? 1 : 0;
        }

        public void SetFloat(string name, float value)
        {
            parametros[name] = value;
        }

        public bool GetBool(string name)
        {
            return GetFloat(name) != 0;
        }

        public float GetFloat(string name)
        {
            return parametros.TryGetValue(name, out float v) ? v : 0;
        }
    }

    public class Sprite : Object
    {
    }

    public class SpriteRenderer : Behaviour
    {
        public Color color = Color.white;
        public Sprite sprite;
        public bool flipX;
    }

    public class Gradient
    {
    }

    public class TrailRenderer : Component
    {
        public Gradient colorGradient;
    }

    public class ParticleSystem : Component
    {
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float pitch = 1;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }
    }
}
