// Stand-in for the Unity engine's object model (UnityEngine): game objects, the components that the
// scripts use and the engine services they call, with only the members the scripts call. The player
// loop that drives them is in Player.cs. Physics is not simulated: the host moves objects, turns the
// wheels and reports contacts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityStandIn;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        public override string ToString() { return name; }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool self = true;
        public string tag = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Player.Objects.Add(this);
        }

        public Transform transform { get { return (Transform)components[0]; } }
        public bool activeSelf { get { return self; } }
        public bool activeInHierarchy { get { return self && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
        public bool active { set { SetActive(value); } }

        /// <summary>
        /// This only sets the flag; Unity also sends OnEnable or OnDisable to the object's
        /// behaviours at once, and Awake on first activation, while here Awake waits for the next
        /// frame.
        /// </summary>
        public void SetActive(bool value)
        {
            self = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            // Awake is not called here, and the player loop calls it at load or on the next frame;
            // Unity calls it at once when the component is added to an active object.
            T component = new T();
            component.gameObject = this;
            component.name = name;
            components.Add(component);
            return component;
        }

        public Component GetComponent(Type type) { return components.Find(type.IsInstanceOfType); }
        public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
        public Component GetComponent(string type) { return components.Find(c => c.GetType().Name == type); }

        /// <summary>The first active object of that name in the loaded scene, or null.</summary>
        public static GameObject Find(string name)
        {
            return Player.Objects.Find(o => o.name == name && o.activeInHierarchy);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } }
        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }
        public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
        public Component GetComponent(string type) { return gameObject.GetComponent(type); }
    }

    public class Behaviour : Component
    {
        bool on = true;
        internal bool awoken, started;

        public bool enabled
        {
            get { return on; }
            // No OnEnable or OnDisable is sent here, unlike in Unity; only AudioSource reacts to
            // the switch, through Switched.
            set { if (on != value) { on = value; Switched(); } }
        }

        internal virtual void Switched() { }
    }

    public class MonoBehaviour : Behaviour
    {
        public void StartCoroutine(IEnumerator routine) { Player.StartCoroutine(this, routine); }
        public void StartCoroutine_Auto(IEnumerator routine) { Player.StartCoroutine(this, routine); }
        public void Invoke(string methodName, float time) { Player.Invoke(this, methodName, time); }
        public static void print(object message) { Player.Tell("print: " + message); }
    }

    /// <summary>World position and rotation; a parent only groups children, it does not carry them.</summary>
    public sealed class Transform : Component
    {
        Transform up_;
        readonly List<Transform> children = new List<Transform>();
        public Vector3 position { get; set; }
        public Quaternion rotation { get; set; } = Quaternion.identity;

        public Transform parent
        {
            get { return up_; }
            set { if (up_ != null) up_.children.Remove(this); up_ = value; if (value != null) value.children.Add(this); }
        }

        public Vector3 forward { get { return rotation * new Vector3(0, 0, 1); } }
        public Vector3 up { get { return rotation * new Vector3(0, 1, 0); } }
        public Transform FindChild(string name) { return children.Find(c => c.name == name); }
        public void Rotate(Vector3 eulerAngles) { rotation = rotation * Quaternion.Euler(eulerAngles); }
        public void Translate(Vector3 translation) { position = position + rotation * translation; }
    }

    public sealed class Rigidbody : Component
    {
        public Vector3 centerOfMass;
        public float drag;
        public Vector3 velocity;
        public void Sleep() { velocity = new Vector3(0, 0, 0); }
    }

    public class Collider : Component { }

    public sealed class WheelCollider : Collider
    {
        public float motorTorque, brakeTorque, steerAngle;
        /// <summary>Set by the host, which stands in for the physics.</summary>
        public float rpm { get; set; }
    }

    public sealed class ConfigurableJoint : Component { }

    public struct ContactPoint
    {
        public Collider otherCollider { get; internal set; }
    }

    public sealed class Collision
    {
        public ContactPoint[] contacts { get; internal set; }
    }

    public sealed class AudioListener : Behaviour
    {
        public static float volume = 1;
    }

    public sealed class AudioSource : Behaviour
    {
        bool playing;
        public bool playOnAwake = true, mute;
        public float pitch = 1;
        /// <summary>The clip of the last PlayOneShot that sounded, for the host to show.</summary>
        public AudioClip lastOneShot;

        public bool isPlaying { get { return playing; } }
        void Awake() { if (playOnAwake) Play(); }
        internal override void Switched() { playing = enabled && playOnAwake && gameObject.activeInHierarchy; }
        public void Play() { playing = enabled && gameObject.activeInHierarchy; }
        public void Pause() { playing = false; }
        public void PlayOneShot(AudioClip clip) { if (enabled && gameObject.activeInHierarchy) lastOneShot = clip; }
    }

    public class AudioClip : Object { }
    public class Texture : Object { }
    public class Texture2D : Texture { }
    public class Font : Object { }

    public sealed class AnimationState
    {
        public float time;
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float timeSinceLevelLoad { get; internal set; }
    }

    public static class Screen
    {
        /// <summary>Set by the host: the device's screen.</summary>
        public static int width { get; set; } = 800;
        /// <summary>
        /// This is settable and 480 until changed; in Unity it is read-only and gives the device's
        /// size.
        /// </summary>
        public static int height { get; set; } = 480;
    }

    public enum KeyCode { Escape = 27 }
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public int fingerId { get; internal set; }
        public Vector2 position { get; internal set; }
        public TouchPhase phase { get; internal set; }
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) { return Player.KeysDown.Contains(key); }
        public static int touchCount { get { return Player.Touches.Length; } }
        public static Touch[] touches { get { return (Touch[])Player.Touches.Clone(); } }
    }

    public static class Application
    {
        public static int loadedLevel { get { return Player.LevelIndex; } }
        public static string loadedLevelName { get { return Player.LevelName; } }
        public static void LoadLevel(int index) { Player.RequestLoad(index); }
        public static void LoadLevel(string name) { Player.RequestLoad(name); }
        public static void OpenURL(string url) { Player.Tell("open url: " + url); }
        public static void Quit() { Player.Quit(); }
    }

    public static class Resources
    {
        /// <summary>Looks the name up in the Resources folder beside the game: .png is a texture,
        /// .wav a clip, .ttf a font.</summary>
        public static Object Load(string path)
        {
            string folder = Path.Combine(AppContext.BaseDirectory, "Resources");
            // Only files lying directly in that folder count, and an extension other than .png,
            // .wav or .ttf gives null; Unity loads imported assets of any type, including from
            // subfolders named in the path.
            foreach (string file in Directory.Exists(folder) ? Directory.GetFiles(folder, path + ".*") : new string[0])
            {
                if (Path.GetFileNameWithoutExtension(file) != path) continue;
                switch (Path.GetExtension(file))
                {
                    case ".png": return new Texture2D { name = path };
                    case ".wav": return new AudioClip { name = path };
                    case ".ttf": return new Font { name = path };
                }
            }
            return null;
        }
    }

    public enum AndroidActivityIndicatorStyle { DontShow = -1, Large = 0, InversedLarge = 1, Small = 2, InversedSmall = 3 }

    public static class Handheld
    {
        static AndroidActivityIndicatorStyle style;
        public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle value) { style = value; }
        public static void StartActivityIndicator() { Player.Tell("activity spinner started: " + style); }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }
}
