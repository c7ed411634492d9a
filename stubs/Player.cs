// The stand-in engine's own part, what Unity's player does around the scripts: the build list, scene
// loads at the end of a frame, the player loop (Awake, Start, Update, Invoke and coroutines, one
// OnGUI pass), scaled time, the host's input queues, and a record of what happens outside the game.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace UnityStandIn
{
    public static class Player
    {
        /// <summary>
        /// Every frame advances game time by this fixed 1/30 s, scaled by timeScale; Unity measures
        /// the real time between frames.
        /// </summary>
        public const float FrameTime = 1f / 30;
        /// <summary>Where outside events go as they happen; the host may redirect it.</summary>
        public static Action<string> Out = Console.WriteLine;
        public static readonly List<string> Said = new List<string>();
        /// <summary>What the last OnGUI pass drew: kind, texture name and screen rect.</summary>
        public static readonly List<string> Drawn = new List<string>();
        public static bool HasQuit { get; private set; }
        public static IReadOnlyList<GameObject> SceneObjects { get { return Objects; } }
        public static IEnumerable<KeyValuePair<string, int>> StoredPrefs { get { return PlayerPrefs.stored; } }

        internal static readonly List<GameObject> Objects = new List<GameObject>();
        internal static int LevelIndex;
        internal static string LevelName;
        internal static HashSet<KeyCode> KeysDown = new HashSet<KeyCode>();
        internal static Touch[] Touches = new Touch[0];

        sealed class Waiting
        {
            public Behaviour Owner;
            public IEnumerator Routine;
            public string Method;
            public float At;
            public int Frame;
        }

        const BindingFlags AnyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        static IDictionary<int, (string Name, Action Build)> scenes;
        static readonly List<Waiting> waiting = new List<Waiting>();
        static readonly HashSet<KeyCode> keysNext = new HashSet<KeyCode>();
        static readonly SortedDictionary<int, (Vector2 At, bool Began)> fingers = new SortedDictionary<int, (Vector2, bool)>();
        static Vector2? tapNext, tap;
        static int? pending;
        static bool fresh;
        static int frame;

        /// <summary>Starts the game: the prefs file is opened and the lowest scene of the build loaded.</summary>
        public static void Boot(IDictionary<int, (string Name, Action Build)> buildList, string prefsFile)
        {
            scenes = buildList;
            PlayerPrefs.Open(prefsFile);
            Time.timeScale = 1;
            AudioListener.volume = 1;
            HasQuit = false;
            Said.Clear();
            keysNext.Clear();
            fingers.Clear();
            tapNext = null;
            pending = null;
            Load(scenes.Keys.Min());
        }

        public static void Tell(string line)
        {
            Said.Add(line);
            Out(line);
        }

        internal static void RequestLoad(int index)
        {
            if (scenes.ContainsKey(index)) pending = index;
            else Tell("error: scene " + index + " is not in the build, the scene stays");
        }

        internal static void RequestLoad(string name)
        {
            foreach (var scene in scenes.OrderBy(s => s.Key))
                if (scene.Value.Name == name) { pending = scene.Key; return; }
            Tell("error: scene '" + name + "' is not in the build, the scene stays");
        }

        static void Load(int index)
        {
            Objects.Clear();
            waiting.Clear();
            LevelIndex = index;
            LevelName = scenes[index].Name;
            Time.timeSinceLevelLoad = 0;
            fresh = true;
            Tell("scene loaded: " + index + " " + LevelName);
            scenes[index].Build();
            foreach (Behaviour b in Live()) Wake(b);
        }

        public static void Frames(int count)
        {
            for (int i = 0; i < count && !HasQuit; i++) Frame();
        }

        public static void Frame()
        {
            frame++;
            if (!fresh) Time.timeSinceLevelLoad += FrameTime * Time.timeScale;
            fresh = false;
            KeysDown = new HashSet<KeyCode>(keysNext);
            keysNext.Clear();
            // Fingers only ever report Began on their first frame and Stationary after that;
            // unlike Unity, a moved finger never reports Moved, and a lifted one disappears
            // without an Ended or Canceled frame.
            Touches = fingers.Select(f => new Touch
            {
                fingerId = f.Key,
                position = new Vector2(f.Value.At.x, Screen.height - f.Value.At.y),
                phase = f.Value.Began ? TouchPhase.Began : TouchPhase.Stationary
            }).ToArray();
            foreach (int finger in fingers.Keys.ToList()) fingers[finger] = (fingers[finger].At, false);
            tap = tapNext;
            tapNext = null;

            foreach (Behaviour b in Live())
            {
                Wake(b);
                if (!b.started && Alive(b)) { b.started = true; Call(b, "Start"); }
            }
            foreach (Behaviour b in Live()) if (Alive(b)) Call(b, "Update");
            foreach (Waiting w in waiting.ToList())
            {
                if (w.Frame >= frame || Time.timeSinceLevelLoad < w.At) continue;
                if (w.Method == null) { Step(w); continue; }
                waiting.Remove(w);
                Call(w.Owner, w.Method);
            }
            Drawn.Clear();
            GUI.Reset();
            // There is exactly one OnGUI pass per frame, whereas Unity calls OnGUI several times a
            // frame, once for layout, once for repaint and once for each input event.
            foreach (Behaviour b in Live()) if (Alive(b)) Call(b, "OnGUI");
            tap = null;
            if (pending is int next)
            {
                pending = null;
                Load(next);
            }
        }

        static List<Behaviour> Live()
        {
            // Only enabled behaviours on active objects take part, so a disabled component gets no
            // Awake until it is enabled; Unity wakes a component with its active object even while
            // the component is disabled.
            return Objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Behaviour>()).Where(b => b.enabled).ToList();
        }

        static bool Alive(Behaviour b) { return b.enabled && b.gameObject.activeInHierarchy; }

        static void Wake(Behaviour b)
        {
            if (b.awoken) return;
            b.awoken = true;
            Call(b, "Awake");
        }

        static void Call(Behaviour b, string method, params object[] args)
        {
            MethodInfo m = b.GetType().GetMethod(method, AnyInstance, null, args.Select(a => a.GetType()).ToArray(), null);
            try { m?.Invoke(b, args); }
            catch (TargetInvocationException e) { Tell("exception in " + b.GetType().Name + "." + method + ": " + e.InnerException); }
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Waiting w = new Waiting { Owner = owner, Routine = routine };
            waiting.Add(w);
            Step(w);
        }

        static void Step(Waiting w)
        {
            bool more;
            try { more = w.Routine.MoveNext(); }
            catch (Exception e) { Tell("exception in coroutine of " + w.Owner.GetType().Name + ": " + e); more = false; }
            if (!more) { waiting.Remove(w); return; }
            w.Frame = frame;
            w.At = Time.timeSinceLevelLoad + (w.Routine.Current is WaitForSeconds s ? s.seconds : 0);
        }

        internal static void Invoke(MonoBehaviour owner, string method, float delay)
        {
            waiting.Add(new Waiting { Owner = owner, Method = method, At = Time.timeSinceLevelLoad + delay, Frame = frame });
        }

        internal static void Draw(string kind, Rect at, UnityEngine.Object texture)
        {
            Drawn.Add(kind + " " + (texture == null ? "-" : texture.name) + " " + at);
        }

        internal static bool Click(Rect at)
        {
            if (!(tap is Vector2 point) || !at.Contains(point)) return false;
            tap = null;
            return true;
        }

        internal static void Quit()
        {
            PlayerPrefs.Save();
            HasQuit = true;
            Tell("quit");
        }

        // The host's input, each taking effect on the next frame. Points are screen pixels from the
        // top left; touches reach the scripts with Unity's bottom-left origin.
        public static void Key(KeyCode key) { keysNext.Add(key); }
        public static void Tap(float x, float y) { tapNext = new Vector2(x, y); }

        public static void Touch(int finger, float x, float y)
        {
            bool began = !fingers.TryGetValue(finger, out var held) || held.Began;
            fingers[finger] = (new Vector2(x, y), began);
        }

        public static void Lift(int finger) { fingers.Remove(finger); }

        /// <summary>A UI button's click: calls the public method of that name; false when there is none.</summary>
        public static bool Press(Behaviour target, string method)
        {
            if (target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public, null, Type.EmptyTypes, null) == null) return false;
            Call(target, method);
            return true;
        }

        /// <summary>The physics' part: the body touches a collider with that tag.</summary>
        public static void Collide(GameObject body, string tag)
        {
            GameObject other = new GameObject(tag) { tag = tag };
            Objects.Remove(other);
            Collision collision = new Collision { contacts = new[] { new ContactPoint { otherCollider = other.AddComponent<Collider>() } } };
            foreach (Behaviour b in body.components.OfType<Behaviour>().ToList()) if (Alive(b)) Call(b, "OnCollisionEnter", collision);
        }
    }
}
