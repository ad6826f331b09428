// Stand-in for the Unity engine (UnityEngine): time, input, the log, and the classes that only
// keep what they are given (Animator, ParticleSystem, Material, Texture, AudioSource).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        // Scaled: the frame's real length times timeScale.
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1f;
        public static double time { get; internal set; }
        public static int frameCount { get; internal set; }
    }

    public static class Input
    {
        static readonly HashSet<int> pressed = new HashSet<int>();

        public static Vector3 mousePosition { get; private set; }

        public static bool GetMouseButtonDown(int button)
        {
            return pressed.Contains(button);
        }

        internal static void Press(int button, Vector3 position)
        {
            pressed.Add(button);
            mousePosition = position;
        }

        internal static void EndFrame()
        {
            pressed.Clear();
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public class Animator : Behaviour
    {
        // Triggers stay set: nothing here plays the animations that would consume them.
        public readonly HashSet<string> triggers = new HashSet<string>();

        public void SetTrigger(string name)
        {
            triggers.Add(name);
        }
    }

    public class ParticleSystem : Component
    {
        public Color startColor = Color.white;
    }

    public class Material : Object
    {
        public Color color = Color.white;
    }

    public class Texture : Object
    {
    }

    // The sound device: it only keeps whether it plays and at what volume.
    public class AudioSource : Behaviour
    {
        public float volume = 1f;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }
}
