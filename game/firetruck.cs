/*
 * Drives a truck built on four wheel colliders, runs a level countdown with a parking goal, and
 * draws an immediate-mode GUI for controls and end-of-level dialogs. Update turns shared static
 * inputs (throttle, steering, brake) into wheel torque and steering, picks gears, sets engine
 * pitch, blinks turn lights, checks whether the object named kipplader is inside the parking area,
 * and tracks touches by finger id. OnGUI calls showgui, which treats gmstate as a small state
 * machine. While gmstate is play it draws the controls. A completed, crashed, timed-out or paused
 * game freezes time and physics, switches to nonplay and draws the matching dialog. Start must run
 * before the first OnGUI, because it loads the textures and styles and computes the button
 * rectangles that both GUI paths use.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sits on the truck's root object. It needs a rigidbody, an audio source, a ConfigurableJoint and
/// a dumpertuchsteering component on that object, and a child named Main Camera for the view cycle.
/// </summary>
[Serializable]
public class firetruck : MonoBehaviour
{
    public WheelCollider FrontLeftWheel;

    public WheelCollider FrontRightWheel;

    public WheelCollider BackLeftWheel;

    public WheelCollider BackRightWheel;

    public Texture Starttexture;

    public Texture buttontexture;

    public GUIStyle labels;

    public Texture ForwardButtonNormalText;

    public Texture ForwardButtonActiveText;

    public Texture2D TitleTexture;

    public Texture2D timeBg;

    public Texture2D warningtexture;

    public Texture2D levelfailedtxture;

    public Texture2D LevelPausedTexture;

    public Texture ParkingToggleBtn;

    public Texture ReverseToggleBtn;

    public GUIStyle CameraButtonStyle;

    public GUIStyle RestartButtonStyle;

    public GUIStyle LevelsButtonStyle;

    public GUIStyle NextButtonStyle;

    public GUIStyle PausedButtonStyle;

    public GUIStyle ResumeButtonStyle;

    /// <summary>
    /// Not assigned in this class; playstate reads it only to choose the pressed or normal
    /// accelerator image.
    /// </summary>
    [NonSerialized]
    public static bool ForwardButtonPressed;

    [NonSerialized]
    public static bool BackwardButtonPressed;

    public Texture BrakeButtonNormalText;

    public Texture BrakeButtonActiveText;

    [NonSerialized]
    public static bool CameraViewChanged;

    /// <summary>
    /// Not assigned in this class; while true, playstate sets brakeactive on every GUI call, and
    /// Update consumes that flag.
    /// </summary>
    [NonSerialized]
    public static bool BrakeButtonPressed;

    /// <summary>
    /// Start resets this to true. playstate draws the parking image while it is true and the
    /// reverse image while it is false.
    /// </summary>
    [NonSerialized]
    public static bool isParkingGear = true;

    public bool levelCompleted;

    [NonSerialized]
    public static bool isCrashed;

    [NonSerialized]
    public static bool crashed = true;

    [NonSerialized]
    public static bool isMenuAds = true;

    [NonSerialized]
    public static bool cemratuch = true;

    public bool viewchange;

    public GameObject brakelight1;

    public GameObject brakelight2;

    public GameObject leftturn;

    public GameObject rightturn;

    public bool timeOver;

    /// <summary>
    /// Static button rectangles are computed once in Start from the screen size at that moment, so
    /// a later resolution change does not move them.
    /// </summary>
    [NonSerialized]
    public static Rect btnForwardRect;

    [NonSerialized]
    public static Rect btnForwardRect1;

    [NonSerialized]
    public static Rect btnBackwardRect;

    [NonSerialized]
    public static Rect tglbtnParkingRect;

    [NonSerialized]
    public static Rect btnBrakeRect;

    [NonSerialized]
    public static Rect btnBrakeRect1;

    /// <summary>
    /// Full-screen group in 800x480 layout units, scaled to the screen, inside which every dialog
    /// is drawn.
    /// </summary>
    private Rect GroupRect;

    private Rect CameraRect;

    private Rect pauseRect;

    private Rect DialogBoxRect;

    /// <summary>
    /// Must hold an entry at CurrentGear, because Update divides and multiplies by
    /// GearRatio[CurrentGear] on every frame.
    /// </summary>
    public float[] GearRatio;

    public int CurrentGear;

    [NonSerialized]
    public static bool TrailerParked;

    /// <summary>
    /// Active touch trackers in insertion order. Update walks this list to clean the trackers and
    /// to end those not refreshed this frame.
    /// </summary>
    public ArrayList trackers;

    /// <summary>
    /// Maps a finger id to its tracker. EndTracking writes null instead of removing the key, so a
    /// later touch with the same id reads null and starts a new tracker.
    /// </summary>
    public Hashtable trackerLookup;

    public int score;

    /// <summary>
    /// One-shot guard: the first completion, crash or time-over clears it, so an ad coroutine and
    /// the unlockLevels step run only once per level.
    /// </summary>
    public bool isDeathAds;

    public float EngineTorque;

    public float MaxEngineRPM;

    public float MinEngineRPM;

    /// <summary>
    /// Not assigned in this class; it scales the front-wheel motor torque each frame, with its sign
    /// deciding direction.
    /// </summary>
    [NonSerialized]
    public static float simplevaue;

    /// <summary>
    /// Not assigned in this class; Update copies it into all four wheels' brake torque as the last
    /// brake write of the frame.
    /// </summary>
    [NonSerialized]
    public static float brakevaue;

    private float EngineRPM;

    public GUISkin mainskin;

    private bool doWindow0;

    public GUIStyle style;

    private CameraAnglesnew cameraCurrentView;

    private gamestatenew gmstate;

    /// <summary>
    /// Not assigned in this class; multiplied by 7 to give the front steer angle in degrees.
    /// </summary>
    [NonSerialized]
    public static float xAxis;

    public AudioSource aud;

    public AudioClip diconnectbodysounds;

    public AudioClip enginstartsound;

    public AudioClip Idlesound;

    public bool isPaused;

    public bool isAdCalled;

    public bool issleepede;

    public int w;

    public int h;

    /// <summary>
    /// Whole seconds since level load plus one, refreshed only while the game is neither crashed,
    /// paused nor completed, so it freezes during those states.
    /// </summary>
    public int startTime;

    /// <summary>
    /// Remaining seconds shown on the timer text, computed in OnGUI after showgui as timeDuration
    /// minus startTime.
    /// </summary>
    public int Etimer;

    /// <summary>
    /// Snapshot of startTime taken when a pause begins; resume adds startTime minus timer to
    /// timeDuration.
    /// </summary>
    public int timer;

    /// <summary>
    /// Level time budget in seconds; startTime reaching it sets timeOver.
    /// </summary>
    public double timeDuration;

    public ConfigurableJoint myJoint;

    public bool ISComplete;

    public AudioSource audioSourceEngin;

    public AudioSource audioSourceBg;

    [NonSerialized]
    public static int sound;

    public AudioListener audioListener;

    public dumpertuchsteering dumVar;

    public Text timeTextUI;

    public GameObject timeCanvas;

    /// <summary>
    /// Brake request raised by playstate during OnGUI and consumed once by the next Update, which
    /// lights the brake lamps and then clears it.
    /// </summary>
    public bool brakeactive;

    /// <summary>
    /// Unity applies inspector values after construction, so serialized fields set here, such as
    /// EngineTorque and the RPM limits, are only defaults.
    /// </summary>
    public firetruck()
    {
        this.trackers = new ArrayList();
        this.trackerLookup = new Hashtable();
        this.isDeathAds = true;
        this.EngineTorque = 50f;
        this.MaxEngineRPM = 300f;
        this.MinEngineRPM = 100f;
        this.cameraCurrentView = CameraAnglesnew.Normal;
        this.gmstate = gamestatenew.play;
        this.timeDuration = 160.0;
    }

    public virtual void Awake()
    {
    }

    public virtual void Start()
    {
        // Static fields keep their values across scene loads, so Start resets the shared crash,
        // parking and trailer flags for each new level.
        this.brakeactive = false;
        // unltotal counts unlocked levels; it is seeded to 1 on first run so the completion code
        // can compare against it.
        if (!PlayerPrefs.HasKey("unltotal"))
        {
            PlayerPrefs.SetInt("unltotal", 1);
        }
        // Steering stays off until showgui's play branch enables it on the first GUI call.
        this.dumVar.enabled = false;
        this.viewchange = false;
        // Every dialog sets timeScale to 0 before its buttons load a scene, and timeScale survives
        // the load, so it is set back to 1 here.
        Time.timeScale = 1f;
        this.w = Screen.width;
        this.h = Screen.height;
        firetruck.TrailerParked = false;
        this.isPaused = false;
        this.ISComplete = false;
        firetruck.isCrashed = false;
        this.timeOver = false;
        firetruck.isParkingGear = true;
        // A center of mass 3 units below the body origin in local space helps keep the tall truck
        // from rolling.
        this.rigidbody.centerOfMass = new Vector3(0f, -3f, 0f);
        // Resources.Load replaces any textures, clips and styles assigned in the inspector, so the
        // asset names in Resources decide what is shown and played.
        this.ForwardButtonNormalText = (Texture)Resources.Load("accelerator");
        this.ForwardButtonActiveText = (Texture)Resources.Load("accelerator");
        this.ParkingToggleBtn = (Texture)Resources.Load("parking");
        this.ReverseToggleBtn = (Texture)Resources.Load("reverse");
        this.BrakeButtonNormalText = (Texture)Resources.Load("brake");
        this.BrakeButtonActiveText = (Texture)Resources.Load("brake");
        this.TitleTexture = (Texture2D)Resources.Load("level-cmplted-frame");
        this.timeBg = (Texture2D)Resources.Load("time");
        this.warningtexture = (Texture2D)Resources.Load("warning");
        this.levelfailedtxture = (Texture2D)Resources.Load("failed-frame");
        this.buttontexture = (Texture)Resources.Load("button");
        this.CameraButtonStyle.normal.background = (Texture2D)Resources.Load("camera");
        this.CameraButtonStyle.hover.background = (Texture2D)Resources.Load("camera");
        this.CameraButtonStyle.active.background = (Texture2D)Resources.Load("camera");
        this.diconnectbodysounds = (AudioClip)Resources.Load("Glass_Break-sfx_author-958181291");
        this.enginstartsound = (AudioClip)Resources.Load("Cargo_truck_start");
        this.Idlesound = (AudioClip)Resources.Load("EngineIdle");
        this.LevelPausedTexture = (Texture2D)Resources.Load("pause-menu-frame");
        this.RestartButtonStyle.normal.background = (Texture2D)Resources.Load("restart-btn-off");
        this.RestartButtonStyle.hover.background = (Texture2D)Resources.Load("restart-btn-on");
        this.RestartButtonStyle.active.background = (Texture2D)Resources.Load("restart-btn-on");
        this.LevelsButtonStyle.normal.background = (Texture2D)Resources.Load("main-menu-btn-off");
        this.LevelsButtonStyle.hover.background = (Texture2D)Resources.Load("main-menu-btn-on");
        this.LevelsButtonStyle.active.background = (Texture2D)Resources.Load("main-menu-btn-on");
        this.NextButtonStyle.normal.background = (Texture2D)Resources.Load("next-btn-off");
        this.NextButtonStyle.hover.background = (Texture2D)Resources.Load("next-btn-on");
        this.NextButtonStyle.active.background = (Texture2D)Resources.Load("next-btn-on");
        this.PausedButtonStyle.normal.background = (Texture2D)Resources.Load("pause");
        this.PausedButtonStyle.hover.background = (Texture2D)Resources.Load("pause");
        this.PausedButtonStyle.active.background = (Texture2D)Resources.Load("pause");
        this.ResumeButtonStyle.normal.background = (Texture2D)Resources.Load("resume-btn-off");
        this.ResumeButtonStyle.hover.background = (Texture2D)Resources.Load("resume-btn-on");
        this.ResumeButtonStyle.active.background = (Texture2D)Resources.Load("resume-btn-on");
        // Rectangles are given in an 800x480 reference layout and scaled by GetWidth and
        // GetHeight. The pressed accelerator rect starts 15 units lower and is 14 shorter, so the
        // button appears pushed in.
        firetruck.btnForwardRect = new Rect(this.GetWidth(720f), this.GetHeight(335f), this.GetWidth(60f), this.GetHeight(139f));
        firetruck.btnForwardRect1 = new Rect(this.GetWidth(720f), this.GetHeight(350f), this.GetWidth(60f), this.GetHeight(125f));
        firetruck.btnBackwardRect = new Rect(this.GetWidth(180f), this.GetHeight(40f), this.GetWidth(150f), this.GetHeight(69f));
        firetruck.tglbtnParkingRect = new Rect(this.GetWidth(660f), this.GetHeight(180f), this.GetWidth(130f), this.GetHeight(130f));
        firetruck.btnBrakeRect = new Rect(this.GetWidth(550f), this.GetHeight(405f), this.GetWidth(150f), this.GetHeight(69f));
        firetruck.btnBrakeRect1 = new Rect(this.GetWidth(550f), this.GetHeight(415f), this.GetWidth(150f), this.GetHeight(59f));
        this.GroupRect = new Rect(0f, 0f, this.GetWidth(800f), this.GetHeight(480f));
        // Unlike the other rectangles, this one is in fixed pixels centred offset from the screen
        // middle, so it does not scale with resolution.
        this.DialogBoxRect = new Rect(Screen.width / 2 - 380, Screen.height / 2 - 250, 300f, 300f);
        this.CameraRect = new Rect(this.GetWidth(730f), this.GetHeight(10f), this.GetWidth(60f), this.GetHeight(59f));
        this.pauseRect = new Rect(this.GetWidth(10f), this.GetHeight(10f), this.GetWidth(60f), this.GetHeight(59f));
        firetruck.CameraViewChanged = false;
        this.cameraCurrentView = CameraAnglesnew.Normal;
        this.labels.normal.textColor = Color.black;
        // Font size also scales with screen width; on a 1600-pixel-wide screen 36 becomes 72.
        this.labels.fontSize = this.GetWidth(36f);
        this.labels.font = (Font)Resources.Load("28 Days Later_0");
        this.myJoint = (ConfigurableJoint)base.GetComponent("ConfigurableJoint");
        // Only a value of 1, the menu's stored sound setting, turns audio on.
        firetruck.sound = staticGameValues.sound;
        if (firetruck.sound == 1)
        {
            this.audioSourceBg.enabled = true;
            this.audio.PlayOneShot(this.enginstartsound);
        }
        // The engine loop source starts 1.9 seconds later, after the start-up clip has had time to
        // play.
        this.Invoke("delayForSound", 1.9f);
    }

    public virtual void delayForSound()
    {
        if (firetruck.sound == 1)
        {
            this.audioSourceEngin.enabled = true;
        }
    }

    public virtual void Update()
    {
        // Both objects are looked up by name every frame; if either is absent from the scene, the
        // position checks below throw a NullReferenceException.
        GameObject parkingarea = GameObject.Find("parkingarea");
        GameObject kipplader = GameObject.Find("kipplader");
        // brakeactive holds for a single frame. Update clears it here, so the lamps stay lit only
        // while playstate keeps raising it on each GUI call.
        if (this.brakeactive)
        {
            this.brakelight1.active = true;
            this.brakelight2.active = true;
            int torque = 60;
            this.FrontLeftWheel.brakeTorque = torque;
            this.FrontRightWheel.brakeTorque = torque;
            this.BackLeftWheel.brakeTorque = torque;
            this.BackRightWheel.brakeTorque = torque;
            this.brakeactive = false;
        }
        else
        {
            this.brakelight1.active = false;
            this.brakelight2.active = false;
            this.FrontLeftWheel.brakeTorque = 0f;
            this.FrontRightWheel.brakeTorque = 0f;
            this.BackLeftWheel.brakeTorque = 0f;
            this.BackRightWheel.brakeTorque = 0f;
        }
        // Escape toggles pause. It pauses only from play when the level is not complete and the
        // truck has not crashed, and from any other state it resumes under the same conditions.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (this.gmstate == gamestatenew.play)
            {
                if (!this.ISComplete)
                {
                    if (!firetruck.isCrashed)
                    {
                        this.isPaused = true;
                        this.audio.Pause();
                        // Records the countdown's startTime at the moment of pausing. Resume adds
                        // startTime minus this value, which is 0 as the pause froze startTime.
                        this.timer = this.startTime;
                        base.transform.rigidbody.Sleep();
                        base.StartCoroutine_Auto(this.unityAD());
                    }
                }
            }
            else if (!this.ISComplete && !firetruck.isCrashed)
            {
                this.isPaused = false;
                this.gmstate = gamestatenew.play;
                // Resume extends the budget by the seconds startTime moved during the pause,
                // mirroring the Resume button in ShowDialog.
                this.timeDuration += this.startTime - this.timer;
                this.audioSourceEngin.mute = false;
                this.audioSourceBg.mute = false;
            }
        }
        // Drag rises with speed, for example 25 m/s gives 0.1, which gently limits top speed.
        this.rigidbody.drag = this.rigidbody.velocity.magnitude / 250f;
        // Engine RPM is the mean front-wheel RPM times the current gear ratio; for example wheels
        // at 100 and 120 in a gear of 2 give 220.
        this.EngineRPM = (this.FrontLeftWheel.rpm + this.FrontRightWheel.rpm) / 2f * this.GearRatio[this.CurrentGear];
        this.ShiftGears();
        // Pitch runs from 1 at idle up to a cap of 2; for example RPM 150 against a maximum of 300
        // gives 1.5.
        this.audio.pitch = Mathf.Abs(this.EngineRPM / this.MaxEngineRPM) + 1f;
        if (this.audio.pitch > 2f)
        {
            this.audio.pitch = 2f;
        }
        // The level counts as completed when kipplader's x and z are each within 0.8 units of the
        // parking area's; height is ignored. Once set, levelCompleted is never cleared here.
        if (kipplader.transform.position.x <= parkingarea.transform.position.x + 0.8f)
        {
            if (kipplader.transform.position.x >= parkingarea.transform.position.x - 0.8f)
            {
                if (kipplader.transform.position.z <= parkingarea.transform.position.z + 0.8f)
                {
                    if (kipplader.transform.position.z >= parkingarea.transform.position.z - 0.8f)
                    {
                        this.levelCompleted = true;
                    }
                }
            }
        }
        // Only the front wheels are driven; torque is EngineTorque divided by the gear ratio, so
        // 50 over a ratio of 2 at full throttle gives 25.
        this.FrontLeftWheel.motorTorque = this.EngineTorque / this.GearRatio[this.CurrentGear] * firetruck.simplevaue;
        this.FrontRightWheel.motorTorque = this.EngineTorque / this.GearRatio[this.CurrentGear] * firetruck.simplevaue;
        // Full input of -1 gives -7 degrees; a negative angle blinks the left signal and a
        // positive one the right, while the opposite light is switched off.
        this.FrontLeftWheel.steerAngle = 7f * firetruck.xAxis;
        this.FrontRightWheel.steerAngle = 7f * firetruck.xAxis;
        if (this.FrontLeftWheel.steerAngle >= 0)
        {
            this.leftturn.active = false;
        }
        else
        {
            this.blinking();
        }
        if (this.FrontRightWheel.steerAngle <= 0)
        {
            this.rightturn.active = false;
        }
        else
        {
            this.blinking1();
        }
        // This sets brake torque for every wheel after the brakeactive block above, so brakevaue
        // is the value the wheels keep for the physics step.
        this.FrontLeftWheel.brakeTorque = firetruck.brakevaue;
        this.FrontRightWheel.brakeTorque = firetruck.brakevaue;
        this.BackLeftWheel.brakeTorque = firetruck.brakevaue;
        this.BackRightWheel.brakeTorque = firetruck.brakevaue;
        // Each tracker is cleaned first, so only trackers matched to a touch below are refreshed
        // this frame.
        foreach (dumperTouchTracker tracker in this.trackers)
        {
            tracker.Clean();
        }
        int i = 0;
        Touch[] touches = Input.touches;
        for (int count = touches.Length; i < count; i++)
        {
            // A finger id seen before updates its tracker; a new id, or one whose lookup entry was
            // nulled by EndTracking, starts a new tracker.
            dumperTouchTracker touchTracker = (dumperTouchTracker)this.trackerLookup[touches[i].fingerId];
            if (touchTracker != null)
            {
                touchTracker.Update(touches[i]);
            }
            else
            {
                touchTracker = this.BeginTracking(touches[i]);
            }
        }
        // Stale trackers are gathered into a separate list first, because removing from trackers
        // while enumerating it would make the ArrayList enumerator throw.
        ArrayList finished = new ArrayList();
        foreach (dumperTouchTracker staleTracker in this.trackers)
        {
            if (!staleTracker.isDirty)
            {
                finished.Add(staleTracker);
            }
        }
        foreach (dumperTouchTracker endedTracker in finished)
        {
            this.EndTracking(endedTracker);
        }
    }

    /// <summary>
    /// Any contact with a collider tagged trafic marks the truck as crashed; showgui then freezes
    /// the game and shows the crash dialog.
    /// </summary>
    public virtual void OnCollisionEnter(Collision collision)
    {
        ContactPoint[] contacts = collision.contacts;
        for (int i = 0; i < contacts.Length; i++)
        {
            ContactPoint contactPoint = contacts[i];
            if (contactPoint.otherCollider.tag.Equals("trafic"))
            {
                firetruck.isCrashed = true;
            }
            if (contactPoint.otherCollider.tag.Equals("trafic"))
            {
                firetruck.isCrashed = true;
            }
        }
    }

    /// <summary>
    /// Registers the tracker in both the ordered list and the finger-id table so later frames can
    /// find it by id.
    /// </summary>
    public virtual dumperTouchTracker BeginTracking(Touch touch)
    {
        dumperTouchTracker tracker = new dumperTouchTracker(touch);
        this.trackers.Add(tracker);
        this.trackerLookup[touch.fingerId] = tracker;
        return tracker;
    }

    /// <summary>
    /// Ends the tracker, drops it from the list and nulls its table entry, keeping both structures
    /// consistent.
    /// </summary>
    public virtual void EndTracking(dumperTouchTracker tracker)
    {
        tracker.End();
        this.trackers.Remove(tracker);
        this.trackerLookup[tracker.fingerId] = null;
    }

    /// <summary>
    /// Etimer is computed after showgui, so the timer text drawn in this call uses the value from
    /// the previous GUI call.
    /// </summary>
    public virtual void OnGUI()
    {
        this.showgui();
        this.Etimer = (int)(this.timeDuration - this.startTime);
    }

    /// <summary>
    /// Runs on every OnGUI call, several times a frame. Each branch is re-entered while its flags
    /// hold, so work that must happen once is guarded by isDeathAds or by leaving the play state.
    /// </summary>
    public virtual void showgui()
    {
        if (this.gmstate == gamestatenew.play)
        {
            this.playstate();
            Time.timeScale = 1f;
            ((dumpertuchsteering)base.GetComponent(typeof(dumpertuchsteering))).enabled = true;
            this.timeCanvas.SetActive(true);
        }
        // Completion wins only when the truck has not crashed and is not paused. It freezes time,
        // records progress and then draws the success dialog on every following GUI call.
        if (this.levelCompleted && !firetruck.isCrashed && !this.isPaused)
        {
            Time.timeScale = 0f;
            base.transform.rigidbody.Sleep();
            PlayerPrefs.SetInt(Application.loadedLevelName, this.score);
            // The next build index is unlocked, and unltotal is raised to it when not already
            // higher; for example in level 3, unltotal 3 becomes 4 while unltotal 5 is kept.
            PlayerPrefs.SetInt("LockedLevel" + (Application.loadedLevel + 1), Application.loadedLevel + 1);
            if (PlayerPrefs.GetInt("unltotal") <= Application.loadedLevel)
            {
                PlayerPrefs.SetInt("unltotal", Application.loadedLevel + 1);
            }
            PlayerPrefs.Save();
            // Score is the whole seconds left, for example 160 minus a startTime of 41 gives 119.
            this.score = (int)(this.timeDuration - this.startTime);
            ((dumpertuchsteering)base.GetComponent(typeof(dumpertuchsteering))).enabled = false;
            this.timeCanvas.SetActive(false);
            this.gmstate = gamestatenew.nonplay;
            if (this.isDeathAds)
            {
                int selectedLevel = PlayerPrefs.GetInt("selectedLevel");
                int unlockLevels = PlayerPrefs.GetInt("unlockLevels");
                // unlockLevels grows only when the selected level was the newest unlocked one; for
                // example selected 2 with 3 unlocked becomes 4, while selected 1 leaves it at 3.
                if (selectedLevel + 1 == unlockLevels)
                {
                    PlayerPrefs.SetInt("unlockLevels", unlockLevels + 1);
                }
                this.ISComplete = true;
                base.StartCoroutine_Auto(this.unityAD());
                this.isDeathAds = false;
            }
            this.ShowDialog(Dialogsnew.Success);
            this.audio.Pause();
        }
        else if (firetruck.isCrashed && !this.isPaused && !this.levelCompleted)
        {
            base.rigidbody.Sleep();
            Time.timeScale = 0f;
            ((dumpertuchsteering)base.GetComponent(typeof(dumpertuchsteering))).enabled = false;
            this.timeCanvas.SetActive(false);
            if (this.isDeathAds)
            {
                base.StartCoroutine_Auto(this.HazAppAD());
                this.isDeathAds = false;
            }
            this.gmstate = gamestatenew.nonplay;
            this.ShowDialog(Dialogsnew.Crashed);
        }
        // The clock advances only during live play, so pause, crash and completion freeze
        // startTime. The +1 makes the first second count as elapsed; for example 10.4 s since load
        // gives 11.
        if (!firetruck.isCrashed && !this.isPaused && !this.levelCompleted)
        {
            this.startTime = (int)(Time.timeSinceLevelLoad + 1f);
        }
        // With a 160 s budget the timer shows 149 at startTime 11, and timeOver is set once
        // startTime reaches 160.
        if (this.startTime < this.timeDuration)
        {
            this.labels.fontSize = TimerFormat.getFontSize(20);
            if (!this.ISComplete && !this.isPaused && !firetruck.isCrashed)
            {
                this.timeTextUI.text = TimerFormat.FormatTime(this.Etimer);
            }
        }
        else
        {
            this.timeOver = true;
        }
        // Time over freezes the game and shows the time-over dialog unless a crash already claimed
        // the screen.
        if (this.timeOver)
        {
            if (!firetruck.isCrashed)
            {
                base.transform.rigidbody.Sleep();
                ((dumpertuchsteering)base.GetComponent(typeof(dumpertuchsteering))).enabled = false;
                this.timeCanvas.SetActive(false);
                Time.timeScale = 0f;
                this.gmstate = gamestatenew.nonplay;
                if (this.isDeathAds)
                {
                    base.StartCoroutine_Auto(this.HazAppAD());
                    this.isDeathAds = false;
                }
                this.ShowDialog(Dialogsnew.TimeOver);
                this.audio.Pause();
            }
        }
        // Pause, whether from Escape or the pause button, keeps redrawing the pause dialog while
        // isPaused holds, unless time ran out or the truck crashed.
        if (this.isPaused)
        {
            if (!this.timeOver)
            {
                if (!firetruck.isCrashed)
                {
                    base.transform.rigidbody.Sleep();
                    Time.timeScale = 0f;
                    ((dumpertuchsteering)base.GetComponent(typeof(dumpertuchsteering))).enabled = false;
                    this.timeCanvas.SetActive(false);
                    this.gmstate = gamestatenew.nonplay;
                    this.ShowDialog(Dialogsnew.Paused);
                    this.audio.Pause();
                }
            }
        }
    }

    public virtual void switchstate()
    {
        this.viewchange = !this.viewchange;
    }

    /// <summary>
    /// Draws the driving controls only. Accelerator and brake state come from the static flags, and
    /// the only input handled here is the pause button.
    /// </summary>
    public virtual void playstate()
    {
        if (!this.audio.isPlaying)
        {
            this.audio.Play();
        }
        if (firetruck.ForwardButtonPressed)
        {
            GUI.DrawTexture(firetruck.btnForwardRect1, this.ForwardButtonActiveText);
        }
        else
        {
            GUI.DrawTexture(firetruck.btnForwardRect, this.ForwardButtonNormalText);
        }
        GUI.DrawTexture(firetruck.tglbtnParkingRect, (!firetruck.isParkingGear) ? this.ReverseToggleBtn : this.ParkingToggleBtn);
        // Brake torque of 60 is applied here and brakeactive raised so the next Update lights the
        // brake lamps for that frame.
        if (firetruck.BrakeButtonPressed)
        {
            this.brakeactive = true;
            int torque = 60;
            this.FrontLeftWheel.brakeTorque = torque;
            this.FrontRightWheel.brakeTorque = torque;
            this.BackLeftWheel.brakeTorque = torque;
            this.BackRightWheel.brakeTorque = torque;
            GUI.RepeatButton(firetruck.btnBrakeRect1, this.BrakeButtonActiveText);
        }
        else
        {
            GUI.DrawTexture(firetruck.btnBrakeRect, this.BrakeButtonNormalText);
        }
        // The pause button performs the same steps as Escape in Update, taking the timer snapshot
        // that resume later uses.
        if (GUI.Button(this.pauseRect, string.Empty, this.PausedButtonStyle))
        {
            this.isPaused = true;
            this.audio.Pause();
            this.timer = this.startTime;
            base.transform.rigidbody.Sleep();
            base.StartCoroutine_Auto(this.unityAD());
        }
        GUI.skin = this.mainskin;
    }

    /// <summary>
    /// Mutes engine and background audio, then draws the dialog for the given outcome inside
    /// GroupRect with scaled buttons. Restart reloads the current scene by name and Main Menu loads
    /// newmenu.
    /// </summary>
    public virtual void ShowDialog(Dialogsnew dialog)
    {
        this.audioSourceEngin.mute = true;
        this.audioSourceBg.mute = true;
        if (dialog == Dialogsnew.Success)
        {
            GUI.BeginGroup(this.GroupRect);
            GUI.DrawTexture(new Rect(this.GetWidth(100f), this.GetHeight(90f), this.GetWidth(580f), this.GetHeight(334f)), this.TitleTexture);
            if (GUI.Button(new Rect(this.GetWidth(330f), this.GetHeight(280f), this.GetWidth(130f), this.GetHeight(50f)), string.Empty, this.LevelsButtonStyle))
            {
                Application.LoadLevel("newmenu");
            }
            if (GUI.Button(new Rect(this.GetWidth(170f), this.GetHeight(280f), this.GetWidth(130f), this.GetHeight(50f)), string.Empty, this.RestartButtonStyle))
            {
                Application.LoadLevel(Application.loadedLevelName);
            }
            if (GUI.Button(new Rect(this.GetWidth(490f), this.GetHeight(280f), this.GetWidth(130f), this.GetHeight(50f)), string.Empty, this.NextButtonStyle))
            {
                // Next advances the stored selectedLevel by one and loads the next build index,
                // keeping the menu's selection in step with the scene order.
                PlayerPrefs.SetInt("selectedLevel", PlayerPrefs.GetInt("selectedLevel") + 1);
                Application.LoadLevel(Application.loadedLevel + 1);
            }
            GUI.EndGroup();
        }
        else
        {
            if (dialog == Dialogsnew.Crashed)
            {
                GUI.BeginGroup(this.GroupRect);
                GUI.DrawTexture(new Rect(this.GetWidth(100f), this.GetHeight(90f), this.GetWidth(580f), this.GetHeight(334f)), this.levelfailedtxture);
                if (GUI.Button(new Rect(this.GetWidth(250f), this.GetHeight(280f), this.GetWidth(130f), this.GetHeight(50f)), string.Empty, this.RestartButtonStyle))
                {
                    Application.LoadLevel(Application.loadedLevelName);
                    firetruck.isCrashed = false;
                }
                if (GUI.Button(new Rect(this.GetWidth(410f), this.GetHeight(280f), this.GetWidth(130f), this.GetHeight(50f)), string.Empty, this.LevelsButtonStyle))
                {
                    Application.LoadLevel("newmenu");
                }
                GUI.EndGroup();
                return;
            }
            if (dialog == Dialogsnew.TimeOver)
            {
                GUI.BeginGroup(this.GroupRect);
                GUI.DrawTexture(new Rect(this.GetWidth(100f), this.GetHeight(90f), this.GetWidth(580f), this.GetHeight(334f)), this.levelfailedtxture);
                if (GUI.Button(new Rect(this.GetWidth(260f), this.GetHeight(280f), this.GetWidth(130f), this.GetHeight(50f)), string.Empty, this.RestartButtonStyle))
                {
                    Application.LoadLevel(Application.loadedLevelName);
                }
                if (GUI.Button(new Rect(this.GetWidth(420f), this.GetHeight(280f), this.GetWidth(130f), this.GetHeight(50f)), string.Empty, this.LevelsButtonStyle))
                {
                    Application.LoadLevel("newmenu");
                }
                GUI.EndGroup();
                return;
            }
            if (dialog == Dialogsnew.Paused)
            {
                GUI.BeginGroup(this.GroupRect);
                GUI.DrawTexture(new Rect(this.GetWidth(100f), this.GetHeight(90f), this.GetWidth(580f), this.GetHeight(334f)), this.LevelPausedTexture);
                // Resume reverses the pause: it returns to play, extends timeDuration by the
                // frozen interval and unmutes audio. showgui's play branch then restores timeScale
                // and steering.
                if (GUI.Button(new Rect(this.GetWidth(490f), this.GetHeight(280f), this.GetWidth(130f), this.GetHeight(50f)), string.Empty, this.ResumeButtonStyle))
                {
                    this.isPaused = false;
                    this.gmstate = gamestatenew.play;
                    this.timeDuration += this.startTime - this.timer;
                    this.audioSourceEngin.mute = false;
                    this.audioSourceBg.mute = false;
                }
                if (GUI.Button(new Rect(this.GetWidth(170f), this.GetHeight(280f), this.GetWidth(130f), this.GetHeight(50f)), string.Empty, this.RestartButtonStyle))
                {
                    Application.LoadLevel(Application.loadedLevelName);
                }
                if (GUI.Button(new Rect(this.GetWidth(330f), this.GetHeight(280f), this.GetWidth(130f), this.GetHeight(50f)), string.Empty, this.LevelsButtonStyle))
                {
                    Application.LoadLevel("newmenu");
                }
                GUI.EndGroup();
            }
        }
    }

    /// <summary>
    /// Cycles the child Main Camera through Normal, BackView, topview, steeringview and back to
    /// Normal, one step per call. BackView and topview first snap the camera to the truck's
    /// position and rotation, while the last two steps rotate and move it relative to its previous
    /// pose, so the steps must run in this order.
    /// </summary>
    public virtual void setCameraView()
    {
        if (this.cameraCurrentView == CameraAnglesnew.Normal)
        {
            firetruck.CameraViewChanged = true;
            firetruck.cemratuch = true;
            base.transform.FindChild("Main Camera").transform.position = base.transform.position;
            base.transform.FindChild("Main Camera").transform.rotation = Quaternion.identity;
            base.transform.FindChild("Main Camera").transform.rotation = base.transform.rotation;
            base.transform.FindChild("Main Camera").transform.Rotate(new Vector3(26.1409f, 369.7499f, 2.52682f));
            base.transform.FindChild("Main Camera").transform.position = base.transform.FindChild("Main Camera").transform.position + base.transform.forward * -15f + base.transform.up * 12f;
            this.cameraCurrentView = CameraAnglesnew.BackView;
            return;
        }
        if (this.cameraCurrentView == CameraAnglesnew.BackView)
        {
            firetruck.cemratuch = false;
            base.transform.FindChild("Main Camera").transform.position = base.transform.position;
            base.transform.FindChild("Main Camera").transform.rotation = Quaternion.identity;
            base.transform.FindChild("Main Camera").transform.rotation = base.transform.rotation;
            base.transform.FindChild("Main Camera").transform.Rotate(new Vector3(13.1409f, 369.7499f, 1.52682f));
            base.transform.FindChild("Main Camera").transform.position = base.transform.FindChild("Main Camera").transform.position + base.transform.forward * -20f + base.transform.up * 8f;
            this.cameraCurrentView = CameraAnglesnew.topview;
            return;
        }
        if (this.cameraCurrentView == CameraAnglesnew.topview)
        {
            firetruck.cemratuch = false;
            base.transform.FindChild("Main Camera").transform.Rotate(new Vector3(-21.80141f, 0f, 0f));
            base.transform.FindChild("Main Camera").transform.Translate(new Vector3(0f, 14f, 8f));
            base.transform.FindChild("Main Camera").transform.Rotate(new Vector3(70f, 0f, 0f));
            this.cameraCurrentView = CameraAnglesnew.steeringview;
            return;
        }
        if (this.cameraCurrentView == CameraAnglesnew.steeringview)
        {
            firetruck.cemratuch = false;
            base.transform.FindChild("Main Camera").transform.Translate(new Vector3(-5.8f, 20f, 20.08f));
            base.transform.FindChild("Main Camera").transform.Rotate(new Vector3(75.7f, 177.5075f, -4.945145E-06f));
            this.cameraCurrentView = CameraAnglesnew.Normal;
            firetruck.CameraViewChanged = false;
            // CameraViewChanged is true in every view except Normal, and cemratuch is true only in
            // the back view.
            this.cameraCurrentView = CameraAnglesnew.Normal;
        }
    }

    /// <summary>
    /// Shifts up when RPM reaches the maximum and down when it falls to the minimum. With ratios
    /// [4, 2, 1], maximum 300 and front-left wheel at 100, the upshift scan picks index 1 because
    /// 100 times 2 is the first product under 300. If no index qualifies the gear is kept.
    /// </summary>
    public virtual void ShiftGears()
    {
        if (this.EngineRPM >= this.MaxEngineRPM)
        {
            int currentGear = this.CurrentGear;
            for (int i = 0; i < this.GearRatio.Length; i++)
            {
                if (this.FrontLeftWheel.rpm * this.GearRatio[i] < this.MaxEngineRPM)
                {
                    currentGear = i;
                    break;
                }
            }
            this.CurrentGear = currentGear;
        }
        if (this.EngineRPM <= this.MinEngineRPM)
        {
            int lowerGear = this.CurrentGear;
            // The downshift scan runs from the last index down and takes the first ratio whose
            // product exceeds MinEngineRPM.
            for (int j = this.GearRatio.Length - 1; j >= 0; j--)
            {
                if (this.FrontLeftWheel.rpm * this.GearRatio[j] > this.MinEngineRPM)
                {
                    lowerGear = j;
                    break;
                }
            }
            this.CurrentGear = lowerGear;
        }
    }

    /// <summary>
    /// Scales a height from the 480-unit reference layout to pixels; on a 960-pixel screen 335
    /// becomes 670.
    /// </summary>
    public virtual int GetHeight(float value)
    {
        float percent = value * 100f / 480f;
        return (int)(Screen.height * percent / 100f);
    }

    /// <summary>
    /// Scales a width from the 800-unit reference layout to pixels; on a 1600-pixel screen 720
    /// becomes 1440.
    /// </summary>
    public virtual int GetWidth(float value)
    {
        float percent = value * 100f / 800f;
        return (int)(Screen.width * percent / 100f);
    }

    public virtual void showLevelCompleteAdds()
    {
    }

    public virtual void showLevelFailedAds()
    {
    }

    public virtual void showPauseAds()
    {
    }

    /// <summary>
    /// Update calls this every frame while steering left, and each call starts its own coroutine.
    /// </summary>
    public virtual void blinking()
    {
        base.StartCoroutine_Auto(this.lights());
    }

    public virtual void blinking1()
    {
        base.StartCoroutine_Auto(this.lights1());
    }

    /// <summary>
    /// Reads the light's state when started, waits 0.4 s of scaled time, then sets the opposite
    /// state. The right-hand version waits 0.5 s instead.
    /// </summary>
    public virtual IEnumerator lights()
    {
        if (this.leftturn.activeSelf)
        {
            yield return new WaitForSeconds(0.4f);
            this.leftturn.active = false;
        }
        else
        {
            yield return new WaitForSeconds(0.4f);
            this.leftturn.active = true;
        }
        yield break;
    }

    public virtual IEnumerator lights1()
    {
        if (this.rightturn.activeSelf)
        {
            yield return new WaitForSeconds(0.5f);
            this.rightturn.active = false;
        }
        else
        {
            yield return new WaitForSeconds(0.5f);
            this.rightturn.active = true;
        }
        yield break;
    }

    /// <summary>
    /// Counts down 50 yields, then prints only if the game is still paused or complete, so a pause
    /// resumed before then prints nothing.
    /// </summary>
    public virtual IEnumerator unityAD()
    {
        int counter = 50;
        while (true)
        {
            counter--;
            yield return new WaitForSeconds(0f);
            if (counter <= 0)
            {
                break;
            }
        }
        if (this.isPaused || this.ISComplete)
        {
            MonoBehaviour.print("unity ad");
        }
        yield break;
    }

    /// <summary>
    /// Counts down 50 yields and then always prints; showgui starts it once on a crash or
    /// time-over.
    /// </summary>
    public virtual IEnumerator HazAppAD()
    {
        int counter = 50;
        while (true)
        {
            counter--;
            yield return new WaitForSeconds(0f);
            if (counter <= 0)
            {
                break;
            }
        }
        MonoBehaviour.print("Heyzap ad");
        yield break;
    }

    public virtual IEnumerator AdmobeAD()
    {
        int counter = 50;
        while (true)
        {
            counter--;
            yield return new WaitForSeconds(0f);
            if (counter <= 0)
            {
                break;
            }
        }
        MonoBehaviour.print("Admobe ad");
        yield break;
    }

    public virtual void Main()
    {
    }
}
