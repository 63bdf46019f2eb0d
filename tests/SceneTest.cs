using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the program afresh and reaches the scripts through the example's scenes.
/// </summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        Engine.Reset();
        PlayerPrefs.DeleteAll();
        Scenes.Register();
    }

    /// <summary>
    /// Loads the scene, runs its first frame and finds T in it.
    /// </summary>
    protected static T Load<T>(string scene) where T : UnityEngine.Object
    {
        SceneManager.LoadScene(scene);
        Engine.Frame(0.25f);
        return UnityEngine.Object.FindObjectOfType<T>();
    }

    protected static void Frames(int count, float seconds)
    {
        for (int i = 0; i < count; i++)
            Engine.Frame(seconds);
    }

    /// <summary>
    /// What the program writes to its log while the action runs.
    /// </summary>
    protected static string Log(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return log.ToString();
    }
}
