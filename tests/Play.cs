using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityStandIn;
using Xunit;

// The stand-in engine and the scripts' statics are global: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays a build as the example does, with the example's scenes and commands; each test has its own
/// PlayerPrefs file.
/// </summary>
public abstract class Play : IDisposable
{
    readonly string prefs = Path.GetTempFileName();

    public static TheoryData<string> Controllers = new TheoryData<string> { "dumper", "truck", "firetruck" };
    public static TheoryData<string> TruckMenus = new TheoryData<string> { "truck", "firetruck" };

    protected Play()
    {
        Player.Out = _ => { };
        Screen.width = 800;
        Screen.height = 480;
    }

    public void Dispose() { File.Delete(prefs); }

    /// <summary>Starts the build, with "key=value" prefs stored before, and runs its first frame.</summary>
    protected void Boot(string build, params string[] stored)
    {
        if (stored.Length > 0) File.WriteAllLines(prefs, stored.Select(s => s.Replace('=', '\t')));
        Scenes.Boot(build, prefs);
        Run("frames 1");
    }

    /// <summary>Starts the build's first level from its menu and plays its first frames.</summary>
    protected void Level(string build, params string[] stored)
    {
        Boot(build, stored);
        Run("press level1press", "frames 3");
    }

    protected static void Run(params string[] commands)
    {
        foreach (string command in commands) Commands.Run(command);
    }

    protected static GameObject Object(string name) { return Player.SceneObjects.Single(o => o.name == name); }
    protected static bool On(string name) { return Object(name).activeSelf; }
    protected static int Pref(string key) { return PlayerPrefs.GetInt(key); }
    protected static bool Said(string line) { return Player.Said.Contains(line); }
    protected static bool Drawn(string texture) { return Player.Drawn.Any(d => d.Split(' ')[1] == texture); }
    protected static WheelCollider Wheel(string name) { return Object(name).GetComponent<WheelCollider>(); }
    protected static AudioSource Audio(string name) { return Object(name).GetComponent<AudioSource>(); }
    protected static string Timer() { return Object("timeTextUI").GetComponent<UnityEngine.UI.Text>().text; }
    protected static int Gear() { return (int)Scenes.Script.GetType().GetField("CurrentGear").GetValue(Scenes.Script); }

    /// <summary>Each menu overlay (help, about, credits) opens over a hidden back button and closes.</summary>
    protected static void Overlays()
    {
        foreach (var (open, screen, close) in new[] { ("nextpress1", "scr2", "Close1"), ("nextpress2", "scr4", "Close2"), ("nextpress3", "scr5", "Close3") })
        {
            Run("press " + open);
            Assert.True(On(screen));
            Assert.False(On("back"));
            Run("press " + close);
            Assert.False(On(screen));
            Assert.True(On("back"));
        }
    }

    /// <summary>Taps the middle of the button drawn with that texture in the last pass; one frame.</summary>
    protected static void Tap(string texture)
    {
        string drawn = Player.Drawn.Last(d => d.StartsWith("button " + texture + " "));
        float[] r = drawn.Substring(drawn.IndexOf('(')).Trim('(', ')').Split(", ").Select(v => float.Parse(v, CultureInfo.InvariantCulture)).ToArray();
        Player.Tap(r[0] + r[2] / 2, r[1] + r[3] / 2);
        Player.Frame();
    }
}
