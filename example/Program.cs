// The example player: does the Unity engine's part for the scripts in src/. It builds the scenes,
// calls Start and Update by name, and turns lines read from standard input into button clicks
// and held keys.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Video;

public static class Program
{
    // The components of the current scene.
    public static List<MonoBehaviour> scene = new List<MonoBehaviour>();

    public static void Main()
    {
        Run(Console.In);
    }

    // A line that ends in a number N runs N frames with the keys named before it held; any other
    // line clicks the button whose handler is its first word, then runs one frame.
    public static void Run(TextReader commands)
    {
        Application.quitRequested = false;
        Input.heldKeys.Clear();
        Build("Start");

        string line;
        while (!Application.quitRequested && (line = commands.ReadLine()) != null)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
            {
                continue;
            }

            if (int.TryParse(words[words.Length - 1], out int frames))
            {
                Input.heldKeys.UnionWith(words[..^1]);
                for (int i = 0; i < frames && !Application.quitRequested; i++)
                {
                    Frame();
                }
                Input.heldKeys.Clear();
            }
            else
            {
                Click(words[0], string.Join(" ", words[1..]));
                Frame();
            }

            PrintState();
        }
    }

    private static void Frame()
    {
        Time.deltaTime = 0.1f;
        foreach (MonoBehaviour component in scene)
        {
            Send(component, "Update");
        }

        // A scene asked for during the frame is built at its end, as Unity does.
        if (SceneManager.sceneToLoad != null)
        {
            Build(SceneManager.sceneToLoad);
        }
    }

    private static void Build(string sceneName)
    {
        SceneManager.sceneToLoad = null;
        if (sceneName == "Game")
        {
            scene = new List<MonoBehaviour> { new TvTuner { tvStatic = new VideoPlayer() }, new input { Screen = new Text() } };
        }
        else
        {
            scene = new List<MonoBehaviour> { new ChangeSceneStart(), new ExitButton() };
        }

        Console.WriteLine("scene " + sceneName);
        foreach (MonoBehaviour component in scene)
        {
            Send(component, "Start");
        }
    }

    // Unity calls Start and Update by name, private or public.
    private static void Send(MonoBehaviour component, string message)
    {
        MethodInfo method = component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        method?.Invoke(component, null);
    }

    private static void Click(string handler, string argument)
    {
        foreach (MonoBehaviour component in scene)
        {
            MethodInfo method = component.GetType().GetMethod(handler);
            if (method != null)
            {
                method.Invoke(component, method.GetParameters().Length == 0 ? null : new object[] { argument });
                return;
            }
        }
    }

    private static void PrintState()
    {
        foreach (MonoBehaviour component in scene)
        {
            if (component is TvTuner tv)
            {
                Console.WriteLine(FormattableString.Invariant($"frequency {tv.frequency:F1} target {tv.targetFreq:F1} static {tv.tvStatic.targetCameraAlpha:F2}"));
            }
            else if (component is input keypad)
            {
                Console.WriteLine("screen " + keypad.Screen.text);
            }
        }
    }
}
