using System;
using System.IO;
using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>Starts the example's host afresh for each test and drives it with the user's commands.</summary>
public abstract class Play
{
    protected readonly StringWriter Out = new StringWriter();

    protected Play()
    {
        Engine.Reset();
        Advertisement.Ready = true;
        Console.SetOut(Out);
        Console.SetError(new StringWriter());
        Host.Start();
    }

    protected static void Do(params string[] commands)
    {
        foreach (string command in commands) Host.Command(command);
    }

    /// <summary>Opens a scene as a button of the game does, and lets it start.</summary>
    protected static void Open(int scene)
    {
        Application.LoadLevel(scene);
        Engine.Run(0.1f);
    }

    /// <summary>Starts level n as its level button does, and closes the briefing.</summary>
    protected static void Level(int n)
    {
        PlayerPrefs.SetInt("LevelNumber", n);
        Open(1);
        Do("click OkButton");
    }

    protected static bool Shown(string name) { return GameObject.Find(name) != null; }
    protected static T Get<T>(string name) where T : Component { return GameObject.Find(name).GetComponent<T>(); }
    protected static string FailReason() { return Get<UILabel>("_levelfailAlert").text; }
}
