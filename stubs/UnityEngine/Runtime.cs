// Stand-in for the Unity engine's runtime services: time, input, screen, camera, random numbers,
// the log, curves, sprites and audio. Headless: nothing is drawn and no sound is made; only the
// members the game's scripts call. Not Unity's code.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime;
    }

    public enum KeyCode
    {
        A,
        M,
    }

    /// <summary>
    /// What is pressed in the coming frame; the loop clears it after that frame.
    /// </summary>
    public static class Input
    {
        static bool mouseDown;
        static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();

        public static void Tap()
        {
            mouseDown = true;
        }

        public static void PressKey(KeyCode key)
        {
            keys.Add(key);
        }

        internal static void Clear()
        {
            mouseDown = false;
            keys.Clear();
        }

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && mouseDown;
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return keys.Contains(key);
        }
    }

    public static class Application
    {
        public static string persistentDataPath = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "GunGame");
        public static int targetFrameRate = 30;
    }

    public static class QualitySettings
    {
        public static int vSyncCount;
    }

    public static class Screen
    {
        public static int width = 1080;
        public static int height = 1920;
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5;

        public static Camera main
        {
            get { return Object.FindObjectsOfType<Camera>().FirstOrDefault(); }
        }
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        public static void InitState(int seed)
        {
            random = new System.Random(seed);
        }

        /// <summary>
        /// An int in [a, b), or a when b is not above a.
        /// </summary>
        public static int Range(int a, int b)
        {
            return b <= a ? a : random.Next(a, b);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    public struct Keyframe
    {
        public float time;
        public float value;

        public Keyframe(float time, float value)
        {
            this.time = time;
            this.value = value;
        }
    }

    /// <summary>
    /// Linear between the keys; before the first key and after the last the curve stays flat.
    /// </summary>
    public class AnimationCurve
    {
        readonly Keyframe[] keys;

        public AnimationCurve(params Keyframe[] keys)
        {
            this.keys = keys;
        }

        public float Evaluate(float t)
        {
            if (t <= keys[0].time)
            {
                return keys[0].value;
            }
            for (int i = 1; i < keys.Length; i++)
            {
                if (t <= keys[i].time)
                {
                    Keyframe a = keys[i - 1];
                    Keyframe b = keys[i];
                    return a.value + (b.value - a.value) * (t - a.time) / (b.time - a.time);
                }
            }
            return keys[keys.Length - 1].value;
        }
    }

    public class Sprite : Object
    {
        public Rect rect;
    }

    public enum SpriteDrawMode
    {
        Simple,
        Sliced,
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public Vector2 size = new Vector2(1, 1);
        public Color color = Color.white;
        public SpriteDrawMode drawMode;
    }

    public class AudioClip : Object
    {
    }

    /// <summary>
    /// Records what plays; there is no sound device.
    /// </summary>
    public class AudioSource : Component
    {
        public AudioClip clip;
        public bool loop;
        public bool isPlaying { get; private set; }
        public AudioClip lastOneShot { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }

        public void PlayOneShot(AudioClip c)
        {
            lastOneShot = c;
        }
    }
}

namespace UnityEngine.U2D
{
    /// <summary>
    /// The art is missing: any name gives a blank placeholder sprite of 100 by 100 pixels.
    /// </summary>
    public class SpriteAtlas : Object
    {
        public Sprite GetSprite(string name)
        {
            return new Sprite { name = name, rect = new Rect(0, 0, 100, 100) };
        }
    }
}
