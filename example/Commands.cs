/*
 * Runs one typed command at a time against the running game and can print a text report of the
 * scene. Run splits a line into words and dispatches on the first word: most commands go to
 * Player's input queues or frame loop, and a few edit scene objects directly. The scene-specific
 * commands read Scenes.Script and Scenes.Truck, which the scene builder sets on each load. Show
 * builds the report from the same scene objects, wheel colliders, texts, audio components and
 * stored prefs. Bad or missing arguments are reported through Player.Out rather than thrown out of
 * Run.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using UnityStandIn;

/// <summary>
/// The player's input, one command a line, handed to the stand-in engine; and "show", what the
/// scene holds now.
/// </summary>
public static class Commands
{
    public static void Run(string line)
    {
        // RemoveEmptyEntries lets repeated spaces pass, so a blank or all-space line gives zero
        // words and returns before any dispatch.
        string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0) return;
        try
        {
            // Command words match case-sensitively, and a missing argument reads past the end of w
            // and throws IndexOutOfRangeException: "tap 100" fails on w[2] and is reported by the
            // catch below.
            switch (w[0])
            {
                case "frames": Player.Frames(int.Parse(w[1])); break;
                // Seconds become whole frames at FrameTime 1/30: "wait 2" gives 2 / (1/30) = 60
                // frames, while "wait 0.01" gives 0.3, which rounds to 0, so no frame runs.
                case "wait": Player.Frames((int)Math.Round(Number(w[1]) / Player.FrameTime)); break;
                // The key name is parsed ignoring case, so "escape" gives KeyCode.Escape; an
                // unknown name throws ArgumentException, which the catch reports.
                case "key": Player.Key(Enum.Parse<KeyCode>(w[1], true)); break;
                case "tap": Player.Tap(Number(w[1]), Number(w[2])); break;
                case "touch": Player.Touch(int.Parse(w[1]), Number(w[2]), Number(w[3])); break;
                case "lift": Player.Lift(int.Parse(w[1])); break;
                case "press":
                    // Press is false when the loaded script has no public parameterless method of
                    // that name, and that case is printed instead of thrown.
                    if (!Player.Press(Scenes.Script, w[1])) Player.Out(Scenes.Script.GetType().Name + " has no button " + w[1]);
                    break;
                // Find gives null when no active object has that name, so .transform throws
                // NullReferenceException, caught below; only the position changes, not the
                // rotation.
                case "move": GameObject.Find(w[1]).transform.position = new Vector3(Number(w[2]), Number(w[3]), Number(w[4])); break;
                case "hit": Player.Collide(Scenes.Truck, w[1]); break;
                case "rpm":
                    // Every wheel collider in the scene gets the same rpm, since nothing else
                    // computes it.
                    foreach (WheelCollider wheel in All<WheelCollider>()) wheel.rpm = Number(w[1]);
                    break;
                case "show": Player.Out(Show()); break;
                default: Player.Out("commands: frames N, wait S, key escape, tap X Y, touch F X Y, lift F, press NAME, move NAME X Y Z, hit TAG, rpm R, show"); break;
            }
        }
        catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException || e is NullReferenceException)
        {
            // Only these four exception kinds are caught; any other one leaves Run and ends the
            // read loop of the program.
            Player.Out("cannot do '" + line + "' here: " + e.Message);
        }
    }

    /// <summary>
    /// The invariant culture makes "1.5" parse the same under every machine locale, while "1,5"
    /// throws FormatException.
    /// </summary>
    static float Number(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }

    static C[] All<C>() where C : Component
    {
        // Each object contributes at most its first component of type C, in the order the scene
        // created the objects.
        return Player.SceneObjects.Select(o => o.GetComponent<C>()).Where(c => c != null).ToArray();
    }

    public static string Show()
    {
        StringBuilder s = new StringBuilder();
        // The scene index and name come from Application, as the game scripts see them.
        s.AppendLine("scene " + Application.loadedLevel + " " + Application.loadedLevelName);
        s.AppendLine("active: " + string.Join(", ", Player.SceneObjects.Where(o => o.activeInHierarchy).Select(o => o.name)));
        foreach (string drawn in Player.Drawn) s.AppendLine("drawn " + drawn);
        foreach (WheelCollider w in All<WheelCollider>())
            s.AppendLine("wheel " + w.name + ": motor " + w.motorTorque + ", brake " + w.brakeTorque + ", steer " + w.steerAngle);
        // Truck is null in a menu scene, so the camera, gear and pitch lines appear only in a
        // level.
        if (Scenes.Truck != null)
        {
            // FindChild searches only direct children, and the level builder makes the camera a
            // child named "Main Camera".
            s.AppendLine("camera at " + Scenes.Truck.transform.FindChild("Main Camera").position);
            // The gear is read by reflection from a public field CurrentGear; a script without
            // that field makes GetField give null and GetValue throw, which Run reports when this
            // comes from "show".
            s.AppendLine("gear " + Scenes.Script.GetType().GetField("CurrentGear").GetValue(Scenes.Script) + ", engine pitch " + Scenes.Truck.GetComponent<AudioSource>().pitch);
        }
        foreach (Text t in All<Text>()) s.AppendLine("text " + t.name + ": " + t.text);
        foreach (AudioSource a in All<AudioSource>())
            s.AppendLine("audio " + a.name + ": " + (a.enabled ? "enabled" : "disabled") + (a.mute ? ", muted" : "") + (a.isPlaying ? ", playing" : "")
                + (a.lastOneShot != null ? ", one-shot " + a.lastOneShot.name : ""));
        foreach (AudioListener l in All<AudioListener>()) s.AppendLine("listener " + l.name + ": " + (l.enabled ? "enabled" : "disabled"));
        s.AppendLine("volume " + AudioListener.volume);
        // The prefs list is ordered by key, because the stored map is sorted; the last line has no
        // line break, so Out ends it.
        s.Append("prefs: " + string.Join(", ", Player.StoredPrefs.Select(p => p.Key + "=" + p.Value)));
        return s.ToString();
    }
}
