// Stand-in for the part of the Unity engine that it keeps hidden, its frame loop (Engine.Frame, the one
// call here that isn't Unity's), and for Time, Input, KeyCode, Debug, Random and Gizmos.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<(MonoBehaviour behaviour, string method, float time)> invokes = new();
        internal static readonly List<(GameObject obj, float time)> destroys = new();

        // One frame with those keys held.
        public static void Frame(params KeyCode[] held)
        {
            Input.Hold(held);
            foreach (var behaviour in Behaviours().Where(b => !b.started))
            {
                behaviour.started = true;
                Send(behaviour, "Start");
            }
            SendToAll("FixedUpdate");
            Physics2D.Step();
            SendToAll("Update");
            foreach (var call in invokes.Where(c => c.time <= Time.time).ToList())
            {
                invokes.Remove(call);
                if (!call.behaviour.gameObject.removed)
                {
                    Send(call.behaviour, call.method);
                }
            }
            foreach (var destroy in destroys.Where(d => d.time <= Time.time).ToList())
            {
                destroys.Remove(destroy);
                Remove(destroy.obj);
            }
            Time.frames++;
        }

        internal static void Remove(GameObject gameObject)
        {
            gameObject.removed = true;
            GameObject.scene.Remove(gameObject);
        }

        internal static bool Playing(MonoBehaviour behaviour) => behaviour.enabled && behaviour.gameObject.activeSelf && !behaviour.gameObject.removed;

        // Checked as each call comes, since a script may disable, destroy or unload others.
        static IEnumerable<MonoBehaviour> Behaviours() => GameObject.scene.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList().Where(Playing);

        static void SendToAll(string method)
        {
            foreach (var behaviour in Behaviours())
            {
                Send(behaviour, method);
            }
        }

        // Unity's messages reach private methods by name.
        internal static void Send(Component target, string method, params object[] args) =>
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, args.Select(a => a.GetType()).ToArray())
                ?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
    }

    public static class Time
    {
        internal static int frames;

        public static float deltaTime => 0.02f;
        public static float time => frames * deltaTime;
    }

    public enum KeyCode
    {
        A, D, Q, S, W, Space, LeftArrow, RightArrow, UpArrow, DownArrow
    }

    public static class Input
    {
        static KeyCode[] held = { }, heldBefore = { };

        internal static void Hold(KeyCode[] keys) => (heldBefore, held) = (held, keys);

        public static bool GetKey(KeyCode key) => held.Contains(key);

        // True only in the frame the key goes down.
        public static bool GetKeyDown(KeyCode key) => held.Contains(key) && !heldBefore.Contains(key);

        public static bool GetKeyDown(string name) => GetKeyDown(Enum.Parse<KeyCode>(name, true));

        // -1, 0 or 1, from the keys and the arrows.
        public static float GetAxis(string axisName) => axisName == "Horizontal"
            ? Axis(KeyCode.D, KeyCode.RightArrow) - Axis(KeyCode.A, KeyCode.LeftArrow)
            : Axis(KeyCode.W, KeyCode.UpArrow) - Axis(KeyCode.S, KeyCode.DownArrow);

        static float Axis(KeyCode key, KeyCode arrow) => GetKey(key) || GetKey(arrow) ? 1 : 0;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static float Range(float minInclusive, float maxInclusive) => minInclusive + (float)random.NextDouble() * (maxInclusive - minInclusive);
    }

    // Editor drawing; there is no renderer here, so nothing is drawn.
    public static class Gizmos
    {
        public static Color color { get; set; }

        public static void DrawWireSphere(Vector3 center, float radius) { }
    }
}
