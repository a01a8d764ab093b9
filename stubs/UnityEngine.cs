// Stands in for the Unity engine, which is not here: only what src/ and the example player call
// is in it. It renders nothing; the example player (example/Program.cs) does the engine's part.
using System.Collections.Generic;

namespace UnityEngine
{
    public class MonoBehaviour
    {
    }

    public static class Time
    {
        // Set by the player each frame.
        public static float deltaTime;
    }

    public static class Random
    {
        private static readonly System.Random generator = new System.Random();

        public static float Range(float min, float max)
        {
            return min + (float)generator.NextDouble() * (max - min);
        }
    }

    public static class Mathf
    {
        public static float Clamp(float value, float min, float max)
        {
            return value < min ? min : value > max ? max : value;
        }

        public static float Abs(float f)
        {
            return System.Math.Abs(f);
        }

        public static float Pow(float f, float p)
        {
            return (float)System.Math.Pow(f, p);
        }
    }

    public static class Input
    {
        // The names of the keys held down this frame, filled by the player.
        public static HashSet<string> heldKeys = new HashSet<string>();

        public static bool GetKey(string name)
        {
            return heldKeys.Contains(name);
        }
    }

    public static class Application
    {
        // Read by the player, which stops at the end of the frame.
        public static bool quitRequested;

        public static void Quit()
        {
            quitRequested = true;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            System.Console.WriteLine(message);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The scene the player builds at the end of the frame, or null.
        public static string sceneToLoad;

        public static void LoadScene(string sceneName)
        {
            sceneToLoad = sceneName;
        }
    }
}

namespace UnityEngine.Video
{
    public class VideoPlayer
    {
        public float targetCameraAlpha;
    }

    public class VideoClip
    {
    }
}

namespace UnityEngine.UI
{
    public class Text
    {
        public string text;
    }
}
