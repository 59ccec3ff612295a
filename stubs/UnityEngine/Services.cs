// A stand-in for the engine (not the engine itself): time, the application, input, layer
// collisions, preferences, randomness, the console and the screen.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime;
        public static float time;
    }

    public static class Application
    {
        public static int targetFrameRate = -1;
        // The stand-in's own: the host's part sets it false to run as on a device.
        public static bool isEditor = true;
        public static string loadedLevelName;
        // The stand-in's own: whether Quit was called.
        public static bool hasQuit;
        internal static string loading;
        public static readonly string persistentDataPath = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "persistentDataPath")).FullName;

        public static void Quit()
        {
            Console.WriteLine("Application.Quit");
            hasQuit = true;
        }

        public static void LoadLevel(string name)
        {
            loading = name;
        }

        // With no renderer, the capture is a blank placeholder PNG of one pixel.
        public static void CaptureScreenshot(string filename)
        {
            File.WriteAllBytes(Path.Combine(persistentDataPath, filename), Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAAAAAA6fptVAAAACklEQVR4nGNgAAAAAgABSK+kcQAAAABJRU5ErkJggg=="));
        }
    }

    public static class Input
    {
        public static int touchCount;
        // The stand-in's own: the key that the host's part pressed, down for the next frame.
        public static string keyDown;
        internal static int touchesBefore;

        public static bool GetKeyDown(string name)
        {
            return keyDown == name;
        }

        // A touch begins in the first frame that counts it.
        public static Touch GetTouch(int index)
        {
            return new Touch(index < touchesBefore ? TouchPhase.Stationary : TouchPhase.Began);
        }
    }

    public static class Physics2D
    {
        private static readonly HashSet<(int, int)> ignored = new HashSet<(int, int)>();

        // A pair of layers in either order.
        private static (int, int) Pair(int layer1, int layer2)
        {
            return (Math.Min(layer1, layer2), Math.Max(layer1, layer2));
        }

        public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore)
        {
            if (ignore)
            {
                ignored.Add(Pair(layer1, layer2));
            }
            else
            {
                ignored.Remove(Pair(layer1, layer2));
            }
        }

        public static bool GetIgnoreLayerCollision(int layer1, int layer2)
        {
            return ignored.Contains(Pair(layer1, layer2));
        }
    }

    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            return values.GetValueOrDefault(key);
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }
    }

    public static class Random
    {
        private static System.Random random = new System.Random();

        public static void InitState(int seed)
        {
            random = new System.Random(seed);
        }

        public static float Range(float min, float max)
        {
            return min + (float) random.NextDouble() * (max - min);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Screen
    {
        public static int width = 800;
        public static int height = 480;
    }

    // Draws nothing: there is no renderer.
    public static class GUI
    {
        public static Color color = new Color(1, 1, 1, 1);

        public static void DrawTexture(Rect position, Texture2D image)
        {
        }
    }
}
