/*
 * Builds the scene list for each of the three builds and creates each scene's objects, with the
 * script's fields filled as the game expects. Boot chooses a build by name and passes its
 * index-to-scene map to Player.Boot, which loads the lowest index and calls that scene's Build
 * action. Menu and Level create the objects and then pass the new script to Wire, which fills its
 * public fields by type using reflection. Script and Truck are shared static state that Commands
 * reads; they are replaced on every scene build.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityStandIn;

/// <summary>
/// The three builds' scene lists, and each scene's objects made and wired as the Inspector would.
/// </summary>
public static class Scenes
{
    /// <summary>The loaded scene's script: the menu or the level controller.</summary>
    public static MonoBehaviour Script;
    /// <summary>The driven truck of a level scene; null in a menu.</summary>
    public static GameObject Truck;

    // GameObject fields that the scene shows at load; the others start hidden.
    static readonly string[] Shown = { "scr1", "camd", "soundOn", "back", "img1", "r1", "n1", "btn2u", "btn3u", "btn4u", "btn5u", "btn6u", "timeCanvas" };

    public static void Boot(string build, string prefsFile)
    {
        switch (build)
        {
            // Traced through List: dumper gives indices 0 and 1 as "newmenu" and 2 to 7 as Level1
            // to Level6, truck gives 0 to 4 as menus and 5 to 8 as Level1 to Level4, and firetruck
            // gives 0 as the menu and 1 to 6 as Level1 to Level6.
            case "dumper": Player.Boot(List(Menu<MainMenuChanged>, 2, 7, Level<dumperscript>), prefsFile); break;
            case "truck": Player.Boot(List(Menu<MainMenuTruck>, 5, 8, Level<Truck>), prefsFile); break;
            case "firetruck": Player.Boot(List(Menu<MainMenuFiretruck>, 1, 6, Level<firetruck>), prefsFile); break;
            // An unknown build name throws before anything loads, and the top-level program does
            // not catch it.
            default: throw new ArgumentException("no build '" + build + "': dumper, truck or firetruck");
        }
    }

    /// <summary>Levels from firstLevel to highest; every index below holds the menu.</summary>
    static IDictionary<int, (string Name, Action Build)> List(Action menu, int firstLevel, int highest, Action level)
    {
        // Keys stay sorted, and every menu index shares the name "newmenu", so a load by that name
        // picks the lowest index, because Player searches in key order.
        var list = new SortedDictionary<int, (string, Action)>();
        for (int i = 0; i <= highest; i++)
            list[i] = i < firstLevel ? ("newmenu", menu) : ("Level" + (i - firstLevel + 1), level);
        return list;
    }

    static void Menu<T>() where T : MonoBehaviour, new()
    {
        GameObject menu = new GameObject("menu");
        // These sit on the same object as the menu script, so its own component lookups for a
        // listener or audio source find them.
        menu.AddComponent<AudioListener>();
        menu.AddComponent<AudioSource>();
        // Clearing Truck makes the report and the level-only commands treat a menu as having no
        // truck.
        Truck = null;
        Script = Wire(menu.AddComponent<T>());
    }

    static void Level<T>() where T : MonoBehaviour, new()
    {
        // The order matters: the steering component and the Main Camera child must exist before
        // the script is added, because Wire looks both up on the script's object.
        Truck = new GameObject("truck");
        Truck.AddComponent<Rigidbody>();
        // With playOnAwake off, the engine source stays silent at wake until the script plays it.
        Truck.AddComponent<AudioSource>().playOnAwake = false;
        Truck.AddComponent<dumpertuchsteering>();
        GameObject camera = new GameObject("Main Camera");
        camera.transform.parent = Truck.transform;
        camera.AddComponent<AudioListener>();
        new GameObject("kipplader");
        // The parking area is placed 30 units along +z from the truck, which starts at the origin.
        new GameObject("parkingarea").transform.position = new Vector3(0, 0, 30);
        Script = Wire(Truck.AddComponent<T>());
    }

    /// <summary>
    /// Only public instance fields of T are visited, and each is filled by its declared type;
    /// fields of any other type keep their default value.
    /// </summary>
    static T Wire<T>(T script) where T : MonoBehaviour
    {
        foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            Type type = field.FieldType;
            if (type == typeof(GameObject))
            {
                GameObject o = new GameObject(field.Name);
                // A GameObject field starts active only when its name is listed in Shown, so
                // "back" starts active and any name not listed starts hidden.
                o.SetActive(Shown.Contains(field.Name));
                field.SetValue(script, o);
            }
            else if (type == typeof(GUIStyle)) field.SetValue(script, new GUIStyle());
            else if (type == typeof(AnimationState)) field.SetValue(script, new AnimationState());
            else if (type == typeof(float[])) field.SetValue(script, new float[] { 4, 2, 1 });
            else if (type == typeof(WheelCollider)) field.SetValue(script, Part<WheelCollider>(field.Name));
            else if (type == typeof(Text)) field.SetValue(script, Part<Text>(field.Name));
            else if (type == typeof(AudioSource))
            {
                // Each such source sits on its own object named after the field, and it starts
                // disabled, so the player loop neither wakes nor updates it until the script
                // enables it.
                AudioSource source = Part<AudioSource>(field.Name);
                source.enabled = false;
                field.SetValue(script, source);
            }
            else if (type == typeof(dumpertuchsteering)) field.SetValue(script, script.GetComponent<dumpertuchsteering>());
            else if (type == typeof(AudioListener)) field.SetValue(script, script.transform.FindChild("Main Camera").GetComponent<AudioListener>());
        }
        return script;
    }

    static C Part<C>(string name) where C : Component, new()
    {
        // A separate object named after the field lets the report list wheels, texts and sources
        // by field name.
        return new GameObject(name).AddComponent<C>();
    }
}
