// Stand-in for Unity's Animator, ParticleSystem and SpriteRenderer: they keep their values; nothing is
// animated, emitted or drawn.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        readonly Dictionary<string, float> floats = new();
        readonly Dictionary<string, bool> bools = new();

        /// <summary>
        /// Any name is stored here. Unity's Animator keeps only parameters defined in its
        /// controller and warns on others.
        /// </summary>
        public void SetFloat(string name, float value) => floats[name] = value;
        public float GetFloat(string name) => floats.GetValueOrDefault(name);
        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.GetValueOrDefault(name);
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class SpriteRenderer : Component
    {
        public Color color = new Color(1, 1, 1);
    }
}
