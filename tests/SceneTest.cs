using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is global: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts clean: no objects, no PlayerPrefs (kept apart from the player's own), a new output.
public abstract class SceneTest
{
    readonly StringWriter output = new StringWriter();

    /// <summary>
    /// Set in the static constructor so that it applies before any PlayerPrefs call.
    /// </summary>
    static SceneTest() => Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Path.GetTempPath(), "scene-tests"));

    protected SceneTest()
    {
        Engine.Reset();
        PlayerPrefs.DeleteAll();
        Console.SetOut(output);
    }

    protected string[] Lines => output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);

    protected static T Find<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();

    /// <summary>
    /// One step after the press lets the scene handle it before the caller's assertions.
    /// </summary>
    protected static void Click(float x, float y)
    {
        Input.Press(x, y);
        Engine.Run(0.02f);
    }
}
