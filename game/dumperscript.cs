/*
 * Drives a wheel-collider truck and runs one parking level around it: Update turns static input
 * values (throttle, brake, steering) into wheel torque and steer angle, shifts gears, and flags
 * completion when the object named kipplader sits inside a square around parkingarea.
 * OnCollisionEnter flags a crash, and a countdown derived from time since level load flags
 * time-over. OnGUI, through showgui, draws the play controls, picks the dialog from those flags,
 * freezes time and the steering component, writes progress to PlayerPrefs, and fires ads once per
 * outcome through isDeathAds. The public static inputs such as simplevaue, brakevaue, xAxis and
 * the button flags are read here but not written here, so their values come from outside this
 * class. Statics outlive scene reloads, which is why Start resets them.
 */
using System;
using System.Collections;
using Heyzap;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class dumperscript : MonoBehaviour
{
    /// <summary>
    /// Picks which toggle texture playstate draws; Start sets it back to true on every level load.
    /// </summary>
    [NonSerialized]
    public static bool isParkingGear = true;
    [NonSerialized]
    public static bool crashed = true;
    [NonSerialized]
    public static bool isMenuAds = true;
    /// <summary>
    /// setCameraView sets this true only when it switches to BackView, and false for every other
    /// view.
    /// </summary>
    [NonSerialized]
    public static bool cemratuch = true;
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
    public Texture2D levelfailedtxture1;
    public Texture2D LevelPausedTexture;
    public Texture ParkingToggleBtn;
    public Texture ReverseToggleBtn;
    public GUIStyle CameraButtonStyle;
    public GUIStyle RestartButtonStyle;
    public GUIStyle LevelsButtonStyle;
    public GUIStyle NextButtonStyle;
    public GUIStyle PausedButtonStyle;
    public GUIStyle ResumeButtonStyle;
    public Texture BrakeButtonNormalText;
    public Texture BrakeButtonActiveText;
    [NonSerialized]
    public static bool ForwardButtonPressed;
    [NonSerialized]
    public static bool BackwardButtonPressed;
    [NonSerialized]
    public static bool CameraViewChanged;
    /// <summary>
    /// While this is true, playstate raises brakeactive on each GUI pass, and Update consumes it
    /// once per frame.
    /// </summary>
    [NonSerialized]
    public static bool BrakeButtonPressed;
    public bool levelCompleted;
    /// <summary>
    /// Static, so it keeps its value across Application.LoadLevel; Start clears it before each
    /// level plays.
    /// </summary>
    [NonSerialized]
    public static bool isCrashed;
    public bool viewchange;
    public GameObject brakelight1;
    public GameObject brakelight2;
    public GameObject leftturn;
    public GameObject rightturn;
    public bool timeOver;
    /// <summary>
    /// Static rectangles in pixels, computed once in Start from 800x480 layout coordinates through
    /// GetWidth and GetHeight.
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
    private Rect GroupRect;
    private Rect CameraRect;
    private Rect pauseRect;
    private Rect DialogBoxRect;
    /// <summary>
    /// Indexed by CurrentGear; the motor torque divides by the selected entry, so the array must be
    /// non-empty and that entry non-zero.
    /// </summary>
    public float[] GearRatio;
    public int CurrentGear;
    public int score;
    [NonSerialized]
    public static bool TrailerParked;
    /// <summary>
    /// trackers holds the live touch trackers; trackerLookup maps fingerId to tracker, and ended
    /// fingers are set to null rather than removed, so a lookup miss and an ended finger both read
    /// as null.
    /// </summary>
    public ArrayList trackers;
    public Hashtable trackerLookup;
    /// <summary>
    /// One-shot guard: the outcome branches in showgui run ad and unlock calls only while this is
    /// true, then clear it, so those calls happen once per level even though showgui runs on every
    /// GUI pass.
    /// </summary>
    public bool isDeathAds;
    public float EngineTorque;
    public float MaxEngineRPM;
    public float MinEngineRPM;
    [NonSerialized]
    public static float simplevaue;
    [NonSerialized]
    public static float brakevaue;
    private float EngineRPM;
    public GUISkin mainskin;
    private bool doWindow0;
    public GUIStyle style;
    private CameraAngles cameraCurrentView;
    private gamestate gmstate;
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
    /// Whole seconds since level load plus one, refreshed only while no pause, crash or completion
    /// is active.
    /// </summary>
    public int startTime;
    /// <summary>
    /// Seconds left, timeDuration minus startTime, written after each showgui pass and shown in
    /// timeTextUI.
    /// </summary>
    public int Etimer;
    /// <summary>
    /// Snapshot of startTime taken when a pause begins; the resume paths use it to extend
    /// timeDuration.
    /// </summary>
    public int timer;
    /// <summary>
    /// Countdown limit in seconds; resumes raise it by the length of each pause.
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
    public bool brakeactive;
    /// <summary>
    /// Whether an Escape or pause-button pause is in effect; the pause button sets it true so the
    /// next Escape press resumes.
    /// </summary>
    public bool esc;
    public bool pausead;

    /// <summary>
    /// Unity deserializes Inspector values after the constructor runs, so these assignments to
    /// serialized fields only act as defaults.
    /// </summary>
    public dumperscript()
    {
        trackers = new ArrayList();
        trackerLookup = new Hashtable();
        isDeathAds = true;
        EngineTorque = 50f;
        MaxEngineRPM = 300f;
        MinEngineRPM = 100f;
        cameraCurrentView = CameraAngles.Normal;
        gmstate = gamestate.play;
        timeDuration = 160;
    }

    /// <summary>
    /// A missing "mysoundon" key reads as 0, so any value other than 1 mutes the global listener.
    /// </summary>
    public virtual void Awake()
    {
        if (PlayerPrefs.GetInt("mysoundon") == 1)
            AudioListener.volume = 1;
        else
            AudioListener.volume = 0;
    }

    /// <summary>
    /// Runs once per scene load. The statics reset here would otherwise carry the previous level's
    /// crash, park and gear state into the new one.
    /// </summary>
    public virtual void Start()
    {
        pausead = false;
        esc = false;
        brakeactive = false;

        // First-run default; showgui later raises unltotal as levels are completed.
        if (!PlayerPrefs.HasKey("unltotal"))
            PlayerPrefs.SetInt("unltotal", 1);

        // Kept off until showgui enables it on its first pass in the play state.
        dumVar.enabled = false;
        viewchange = false;
        Time.timeScale = 1;
        w = Screen.width;
        h = Screen.height;
        TrailerParked = false;
        isPaused = false;
        ISComplete = false;
        isCrashed = false;
        timeOver = false;
        isParkingGear = true;

        // Places the center of mass 3 units below the body's origin, which makes the truck harder
        // to tip over.
        rigidbody.centerOfMass = new Vector3(0, -3, 0);

        ForwardButtonNormalText = (Texture)Resources.Load("accelerator");
        ForwardButtonActiveText = (Texture)Resources.Load("accelerator");

        ParkingToggleBtn = (Texture)Resources.Load("parking");
        ReverseToggleBtn = (Texture)Resources.Load("reverse");
        BrakeButtonNormalText = (Texture)Resources.Load("brake");
        BrakeButtonActiveText = (Texture)Resources.Load("brake");

        TitleTexture = (Texture2D)Resources.Load("level-cmplted-frame");
        timeBg = (Texture2D)Resources.Load("time");
        warningtexture = (Texture2D)Resources.Load("warning");
        levelfailedtxture = (Texture2D)Resources.Load("failed-frame");
        levelfailedtxture1 = (Texture2D)Resources.Load("failed-frame1");
        buttontexture = (Texture)Resources.Load("button");

        CameraButtonStyle.normal.background = (Texture2D)Resources.Load("camera");
        CameraButtonStyle.hover.background = (Texture2D)Resources.Load("camera");
        CameraButtonStyle.active.background = (Texture2D)Resources.Load("camera");

        diconnectbodysounds = (AudioClip)Resources.Load("Glass_Break-sample_artist-958181291");
        enginstartsound = (AudioClip)Resources.Load("Cargo_truck_start");
        Idlesound = (AudioClip)Resources.Load("EngineIdle");

        LevelPausedTexture = (Texture2D)Resources.Load("pause-menu-frame");

        RestartButtonStyle.normal.background = (Texture2D)Resources.Load("restart-btn-off");
        RestartButtonStyle.hover.background = (Texture2D)Resources.Load("restart-btn-on");
        RestartButtonStyle.active.background = (Texture2D)Resources.Load("restart-btn-on");

        LevelsButtonStyle.normal.background = (Texture2D)Resources.Load("main-menu-btn-off");
        LevelsButtonStyle.hover.background = (Texture2D)Resources.Load("main-menu-btn-on");
        LevelsButtonStyle.active.background = (Texture2D)Resources.Load("main-menu-btn-on");

        NextButtonStyle.normal.background = (Texture2D)Resources.Load("next-btn-off");
        NextButtonStyle.hover.background = (Texture2D)Resources.Load("next-btn-on");
        NextButtonStyle.active.background = (Texture2D)Resources.Load("next-btn-on");

        PausedButtonStyle.normal.background = (Texture2D)Resources.Load("pause");
        PausedButtonStyle.hover.background = (Texture2D)Resources.Load("pause");
        PausedButtonStyle.active.background = (Texture2D)Resources.Load("pause");

        ResumeButtonStyle.normal.background = (Texture2D)Resources.Load("resume-btn-off");
        ResumeButtonStyle.hover.background = (Texture2D)Resources.Load("resume-btn-on");
        ResumeButtonStyle.active.background = (Texture2D)Resources.Load("resume-btn-on");

        // All these rectangles use 800x480 layout units; on a 1600x960 screen GetWidth(710) gives
        // 1420 and GetHeight(350) gives 700.
        btnForwardRect = new Rect(GetWidth(710f), GetHeight(350f), GetWidth(80f), GetHeight(80f));
        btnForwardRect1 = new Rect(GetWidth(710f), GetHeight(350f), GetWidth(80f), GetHeight(80f));
        btnBackwardRect = new Rect(GetWidth(180f), GetHeight(40f), GetWidth(150f), GetHeight(69f));
        tglbtnParkingRect = new Rect(GetWidth(730f), GetHeight(200f), GetWidth(46f), GetHeight(97f));
        btnBrakeRect = new Rect(GetWidth(610), GetHeight(350), GetWidth(80), GetHeight(80));
        btnBrakeRect1 = new Rect(GetWidth(610), GetHeight(350), GetWidth(80), GetHeight(80));
        GroupRect = new Rect(0, 0, GetWidth(800), GetHeight(480));
        DialogBoxRect = new Rect(Screen.width / 2 - 380, Screen.height / 2 - 250, 300, 300);
        CameraRect = new Rect(GetWidth(730), GetHeight(10), GetWidth(60), GetHeight(59));
        pauseRect = new Rect(GetWidth(730), GetHeight(10), GetWidth(60), GetHeight(59));
        CameraViewChanged = false;
        cameraCurrentView = CameraAngles.Normal;
        labels.normal.textColor = Color.black;
        // Font size scales with screen width: on a 1280-wide screen, 36 is 4.5% of 800, which
        // gives (int)57.6 = 57.
        labels.fontSize = GetWidth(36);
        labels.font = (Font)Resources.Load("28 Days Later_0");
        myJoint = (ConfigurableJoint)GetComponent("ConfigurableJoint");

        // The start clip plays once now; delayForSound enables the looping engine source 1.9 s
        // later.
        if (PlayerPrefs.GetInt("mysoundon") == 1)
        {
            audioSourceBg.enabled = true;
            audio.PlayOneShot(enginstartsound);
        }

        // Invoke calls by method name, so renaming delayForSound silently breaks the call.
        Invoke("delayForSound", 1.9f);

        AdsManager.SharedObject().HideHeyzapInterstitial();
    }

    public virtual void delayForSound()
    {
        if (PlayerPrefs.GetInt("mysoundon") == 1)
            audioSourceEngin.enabled = true;
    }

    /// <summary>
    /// Both objects are looked up by name every frame, and the parking check below dereferences
    /// them, so each scene needs objects named parkingarea and kipplader.
    /// </summary>
    public virtual void Update()
    {
        GameObject parkingarea = GameObject.Find("parkingarea");
        GameObject kipplader = GameObject.Find("kipplader");

        // brakeactive is raised from playstate during OnGUI and cleared here, so brake lights and
        // the 60 torque last only while the brake button keeps setting it on each GUI pass.
        if(brakeactive)
        {
            brakelight1.SetActive(true);
            brakelight2.SetActive(true);
            int brakevalue = 60;
            FrontLeftWheel.brakeTorque = brakevalue;
            FrontRightWheel.brakeTorque = brakevalue;
            BackLeftWheel.brakeTorque = brakevalue;
            BackRightWheel.brakeTorque = brakevalue;
            brakeactive = false;
        }
        else{
            
            brakelight1.SetActive(false);
            brakelight2.SetActive(false);
            FrontLeftWheel.brakeTorque = 0;
            FrontRightWheel.brakeTorque = 0;
            BackLeftWheel.brakeTorque = 0;
            BackRightWheel.brakeTorque = 0;

        }

        // Escape toggles esc even when the pause is refused (not playing, completed or crashed),
        // so the following press then takes the resume branch.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            esc = !esc;
            if (esc)
                if (gmstate == gamestate.play && !ISComplete && !isCrashed)
                {
                    isPaused = true;
                    Heyzap.HZInterstitialAd.show();
                    AdsManager.SharedObject().ShowBanner();
                    print("pauseheyzap");
                    audio.Pause();
                    timer = startTime;
                }        

            if (esc == false)
            {
                isPaused = false;
                gmstate = gamestate.play;
                // Extends the limit by the countdown seconds passed since timer was saved, in the
                // same units: startTime is frozen while paused, so a pause costs no time.
                timeDuration = timeDuration + startTime - timer;
                audioSourceEngin.mute = false;
                audioSourceBg.mute = false;
                AdsManager.SharedObject().HideBanner();
                AdsManager.SharedObject().HideHeyzapInterstitial();
                if (PlayerPrefs.GetInt("mysoundon") != 0)
                    AudioListener.volume = 1;
            }

        }


        // Drag grows with speed: at 25 units per second it is 0.1.
        rigidbody.drag = rigidbody.velocity.magnitude / 250;
        // Average front-wheel rpm times the current gear ratio: rpms of 100 and 120 with ratio 2
        // give 220. ShiftGears reads this value on the next line.
        EngineRPM = (FrontLeftWheel.rpm + FrontRightWheel.rpm) / 2 *GearRatio[CurrentGear];
        ShiftGears();

        // Pitch rises with engine rpm and is clamped to 2: 150 of 300 rpm gives 1.5, and 600 rpm
        // gives 2.
        audio.pitch = Mathf.Abs(EngineRPM / MaxEngineRPM) + 1;

        if (!(audio.pitch <= 2f))
            audio.pitch = 2f;

        // Parked means the kipplader origin lies within 1.8 units of the parkingarea origin on
        // both x and z, a 3.6-unit square with height ignored. levelCompleted is never cleared in
        // this class once it is set.
        if (!(kipplader.transform.position.x > parkingarea.transform.position.x + 1.8f || kipplader.transform.position.x < parkingarea.transform.position.x - 1.8f || kipplader.transform.position.z > parkingarea.transform.position.z + 1.8f || kipplader.transform.position.z < parkingarea.transform.position.z - 1.8f))
            levelCompleted = true;

        // Torque is EngineTorque divided by the ratio, times throttle: 50 / 2 * 1 = 25 on each
        // front wheel. The rear wheels get no motor torque.
        FrontLeftWheel.motorTorque = EngineTorque / GearRatio[CurrentGear] * simplevaue;
        FrontRightWheel.motorTorque = EngineTorque / GearRatio[CurrentGear] * simplevaue;

        // An xAxis of 0.5 gives a 3.5-degree steer angle on both front wheels.
        FrontLeftWheel.steerAngle = 7 * xAxis;
        FrontRightWheel.steerAngle = 7 * xAxis;

        // A new blink coroutine starts on every frame the wheels point left, and each one toggles
        // the indicator after its delay.
        if(FrontLeftWheel.steerAngle < 0)
            blinking();
        else
            leftturn.SetActive(false);

        if(FrontRightWheel.steerAngle > 0)
            blinking1();
        else
            rightturn.SetActive(false);

        FrontLeftWheel.brakeTorque = brakevaue;
        FrontRightWheel.brakeTorque = brakevaue;
        BackLeftWheel.brakeTorque = brakevaue;
        BackRightWheel.brakeTorque = brakevaue;

        // Mark-and-sweep over touches: Clean runs on every tracker first, matched fingers are
        // updated or newly tracked, and any tracker whose isDirty is still false afterwards is
        // ended.
        foreach (dumperTouchTracker tracker in trackers)
        {
            tracker.Clean();
        }

        Touch[] touches;
        for (int i = 0; i < (touches = Input.touches).Length; i++)
        {
            dumperTouchTracker tracker2;

            // Hashtable indexing returns null for an unknown key, so both new fingers and ended
            // fingers fall to BeginTracking.
            tracker2 = (dumperTouchTracker)trackerLookup[touches[i].fingerId];

            if (tracker2 != null)
                tracker2.Update(touches[i]);
            else
                tracker2 = BeginTracking(touches[i]);
        }

        // Trackers to end go into a separate list because EndTracking removes them from trackers,
        // which cannot change while it is being enumerated.
        ArrayList diableTrackers = new ArrayList();
        foreach (dumperTouchTracker tracker3 in trackers)
        {
            if (!tracker3.isDirty)
            {
                diableTrackers.Add(tracker3);
            }
        }
        foreach (dumperTouchTracker tracker4 in diableTrackers)
        {
            EndTracking(tracker4);
        }
    }

    /// <summary>
    /// Any contact point whose other collider is tagged "trafic" marks the crash; showgui then
    /// shows the crash dialog on its next pass.
    /// </summary>
    public virtual void OnCollisionEnter(Collision collision)
    {
        ContactPoint[] contacts;
        for (int i = 0; i < (contacts = collision.contacts).Length; i++)
        {
            if (contacts[i].otherCollider.tag.Equals("trafic"))
                isCrashed = true;

            if (contacts[i].otherCollider.tag.Equals("trafic"))
                isCrashed = true;
        }
    }

    /// <summary>
    /// Registers the tracker in both the list and the fingerId map, so Update finds it on the next
    /// touch with the same finger.
    /// </summary>
    public virtual dumperTouchTracker BeginTracking(Touch touch)
    {
        dumperTouchTracker tracker = new dumperTouchTracker(touch);
        trackers.Add(tracker);
        trackerLookup[touch.fingerId] = tracker;
        return tracker;
    }

    /// <summary>
    /// Sets the map entry to null instead of removing the key, leaving the key in the table.
    /// </summary>
    public virtual void EndTracking(dumperTouchTracker tracker)
    {
        tracker.End();
        trackers.Remove(tracker);
        trackerLookup[tracker.fingerId] = null;
    }

    /// <summary>
    /// OnGUI can run several times per frame, once per GUI event. Etimer is computed after showgui,
    /// so the timer text in each pass shows the value from the previous pass: timeDuration 160 and
    /// startTime 31 give 129.
    /// </summary>
    public virtual void OnGUI()
    {
        showgui();

        Etimer = (int)(timeDuration - startTime);
    }

    /// <summary>
    /// The branch order matters. The play branch restores timeScale and steering; then completion,
    /// crash, time-over and pause each freeze time, disable steering and switch to nonplay. Because
    /// they run on every GUI pass, their dialog keeps being redrawn until a button loads a scene or
    /// resumes.
    /// </summary>
    public virtual void showgui()
    {

        if (gmstate == gamestate.play)
        {
            playstate();
            Time.timeScale = 1f;
            ((dumpertuchsteering)GetComponent(typeof(dumpertuchsteering))).enabled = true;
        }

        // Completion wins only when neither crash nor pause is active; while it holds, the
        // PlayerPrefs writes below repeat on each pass, and only the isDeathAds block is one-time.
        if (levelCompleted && !isCrashed && !isPaused)
        {

            Time.timeScale = 0;
            transform.rigidbody.Sleep();

            PlayerPrefs.SetInt(Application.loadedLevelName, score);
            // Records the next build index under a key built from that same index, for example
            // LockedLevel4 = 4 after level 3.
            PlayerPrefs.SetInt("LockedLevel" + (Application.loadedLevel + 1), Application.loadedLevel + 1);

            // Raises unltotal to the next level index when it has not passed it yet: level 3 with
            // unltotal 2 stores 4, while unltotal 5 stays.
            if (PlayerPrefs.GetInt("unltotal") <= Application.loadedLevel){

                PlayerPrefs.SetInt("unltotal", Application.loadedLevel + 1);
            }

            PlayerPrefs.Save();

            // The score is the whole seconds left on the countdown.
            score = (int)(timeDuration - startTime);
            ((dumpertuchsteering)GetComponent(typeof(dumpertuchsteering))).enabled = false;
            gmstate = gamestate.nonplay;
            if (isDeathAds)
            {
                int selectedLevel = PlayerPrefs.GetInt("selectedLevel");
                int unlockLevels = PlayerPrefs.GetInt("unlockLevels");

                // Unlocks only when the selected level is the newest unlocked one: selected 2 and
                // unlockLevels 3 store 4, while replaying level 0 changes nothing.
                if ((selectedLevel + 1) == unlockLevels)
                {
                    PlayerPrefs.SetInt("unlockLevels", unlockLevels + 1);
                    PlayerPrefs.Save();
                }

                ISComplete = true;

                // Invoke with zero delay defers the ad calls rather than running them inside this
                // GUI pass.
                Invoke("showLevelCompleteAdds", 0f);

                isDeathAds = false;
            }
            ShowDialog(Dialogs.Success);
            audio.Pause();
        }
        else if (isCrashed && !isPaused && !levelCompleted)
        {

            // A crash freezes the scene even if the countdown has not run out; the time-over
            // branch below also skips while isCrashed holds.
            transform.rigidbody.Sleep();
            Time.timeScale = 0f;
            ((dumpertuchsteering)GetComponent(typeof(dumpertuchsteering))).enabled = false;

            if (isDeathAds)
            {

                Invoke("showLevelFailedAds", 0f);

                // HazAppAD shows a further interstitial and banner after its 50 yielded waits.
                StartCoroutine(HazAppAD());

                isDeathAds = false;
            }
            gmstate = gamestate.nonplay;
            ShowDialog(Dialogs.Crashed);
        }

        // At 12.7 s since load this gives 13; it stops updating during a pause, a crash or
        // completion, so the countdown freezes there.
        if (!isCrashed && !isPaused && !levelCompleted)
            startTime = (int)Time.timeSinceLevelLoad + 1;

        // When startTime reaches timeDuration (160 by default), timeOver becomes true and stays
        // true for the rest of the level.
        if (startTime < timeDuration)
        {
            labels.fontSize = TimerFormat.getFontSize(20);

            if (!ISComplete && !isPaused && !isCrashed)
                timeTextUI.text = TimerFormat.FormatTime(Etimer);
        }
        else
        {
            timeOver = true;
        }

        if (timeOver && !isCrashed)
        {
            transform.rigidbody.Sleep();

            ((dumpertuchsteering)GetComponent(typeof(dumpertuchsteering))).enabled = false;
            Time.timeScale = 0f;
            gmstate = gamestate.nonplay;
            if (isDeathAds)
            {
                Invoke("showLevelFailedAds", 0f);

                isDeathAds = false;
            }
            ShowDialog(Dialogs.TimeOver);
            audio.Pause();
        }
        // The pause dialog shows only while no time-over or crash dialog owns the screen.
        if (isPaused && !timeOver && !isCrashed)
        {

            Time.timeScale = 0f;
            ((dumpertuchsteering)GetComponent(typeof(dumpertuchsteering))).enabled = false;

            gmstate = gamestate.nonplay;
            ShowDialog(Dialogs.Paused);
            audio.Pause();
        }
    }

    public virtual void switchstate()
    {
        viewchange = !viewchange;
    }

    /// <summary>
    /// Runs on every GUI pass in the play state. It restarts the audio source after a pause or
    /// completion stopped it, and draws the accelerator, gear toggle and brake images.
    /// </summary>
    public virtual void playstate()
    {
        if (!audio.isPlaying)
            audio.Play();
        if (ForwardButtonPressed)
            GUI.DrawTexture(btnForwardRect1, ForwardButtonActiveText);
        else
            GUI.DrawTexture(btnForwardRect, ForwardButtonNormalText);
        if (isParkingGear)
            GUI.DrawTexture(tglbtnParkingRect, ParkingToggleBtn);
        else
            GUI.DrawTexture(tglbtnParkingRect, ReverseToggleBtn);
        // Only raises brakeactive and writes the brake torque; Update turns the flag into brake
        // lights and torque and clears it.
        if (BrakeButtonPressed)
        {
            brakeactive = true;
            int brakevalue = 60;
            FrontLeftWheel.brakeTorque = brakevalue;
            FrontRightWheel.brakeTorque = brakevalue;
            BackLeftWheel.brakeTorque = brakevalue;
            BackRightWheel.brakeTorque = brakevalue;
            GUI.DrawTexture(btnBrakeRect, BrakeButtonNormalText);
        }
        else
            GUI.DrawTexture(btnBrakeRect, BrakeButtonNormalText);
        // The pause button mirrors the Escape pause: it sets esc so the next Escape resumes, takes
        // the timer snapshot, and defers the ad calls through Invoke.
        if (GUI.Button(pauseRect, string.Empty, PausedButtonStyle))
        {
            isPaused = true;
            esc = true;
            audio.Pause();
            timer = startTime;
            Invoke("showPauseAds", 0f);
        }
        // Assigning the skin here affects GUI calls made after this point, including the dialogs
        // drawn later in the same and following passes.
        GUI.skin = mainskin;
    }

    /// <summary>
    /// Called on every GUI pass while a dialog is up, so a button press is handled in the pass that
    /// receives the click. Level changes use Application.LoadLevel, and the statics are reset by
    /// the next Start.
    /// </summary>
    public virtual void ShowDialog(Dialogs dialog)
    {
        audioSourceEngin.mute = true;
        // Mutes engine and background on every pass while a dialog is up. Resume, by its button
        // or by Escape, unmutes them.
        audioSourceBg.mute = true;

        // With sound on, each pass silences the global listener; the restart, next and resume
        // buttons set it back to 1.
        if (dialog == Dialogs.Success)
        {
            if (PlayerPrefs.GetInt("mysoundon") == 0)
            {

            }
            else
                AudioListener.volume = 0;
            GUI.BeginGroup(GroupRect);
            GUI.DrawTexture(new Rect(GetWidth(100f), GetHeight(70f), GetWidth(600f), GetHeight(340f)), TitleTexture);

            // In the scene named Level6 the Next button is left out, and Menu and Restart move to
            // other x positions to fill the row.
            if (Application.loadedLevelName == "Level6")
            {

                if (GUI.Button(new Rect(GetWidth(250f), GetHeight(260f), GetWidth(150f), GetHeight(41f)), string.Empty, LevelsButtonStyle))
                {
                    AdsManager.SharedObject().HideBanner();
                    Application.LoadLevel("newmenu");
                }

            }
            else
            {

                if (GUI.Button(new Rect(GetWidth(150f), GetHeight(260f), GetWidth(150f), GetHeight(41f)), string.Empty, LevelsButtonStyle))
                {
                    AdsManager.SharedObject().HideBanner();
                    Application.LoadLevel("newmenu");
                }
            }

            if (Application.loadedLevelName == "Level6")
            {

                if (GUI.Button(new Rect(GetWidth(420f), GetHeight(260f), GetWidth(150f), GetHeight(41f)), string.Empty, RestartButtonStyle))
                {
                    StartCoroutine(Load());
                    Application.LoadLevel(Application.loadedLevelName);
                    if (Equals(PlayerPrefs.GetString("mysoundon"), 0))
                    {

                    }
                    else
                        AudioListener.volume = 1;
                    AdsManager.SharedObject().HideBanner();
                }
            }
            else
            {

                if (GUI.Button(new Rect(GetWidth(320f), GetHeight(260f), GetWidth(150f), GetHeight(41f)), string.Empty, RestartButtonStyle))
                {
                    StartCoroutine(Load());
                    Application.LoadLevel(Application.loadedLevelName);
                    if (Equals(PlayerPrefs.GetString("mysoundon"), 0))
                    {

                    }
                    else
                        AudioListener.volume = 1;
                    AdsManager.SharedObject().HideBanner();
                }
            }

            if (Application.loadedLevelName == "Level6")
            {

            }
            else
            {


                if (GUI.Button(new Rect(GetWidth(490f), GetHeight(260f), GetWidth(150f), GetHeight(41f)), string.Empty, NextButtonStyle))
                {
                    StartCoroutine(Load());
                    // selectedLevel advances with the build index, so the unlock check in showgui
                    // matches the next level.
                    PlayerPrefs.SetInt("selectedLevel", PlayerPrefs.GetInt("selectedLevel") + 1);
                    Application.LoadLevel(Application.loadedLevel + 1);
                    if (Equals(PlayerPrefs.GetString("mysoundon"), 0))
                    {

                    }
                    else
                        AudioListener.volume = 1;
                    AdsManager.SharedObject().HideBanner();
                }
            }
            GUI.EndGroup();
        }
        else if (dialog == Dialogs.Crashed)
        {
            if (PlayerPrefs.GetInt("mysoundon") == 0)
            {

            }
            else
                AudioListener.volume = 0;
            // Crash dialog: Restart reloads the current scene and Menu loads newmenu; both hide
            // the banner first.
            GUI.BeginGroup(GroupRect);
            GUI.DrawTexture(new Rect(GetWidth(100f), GetHeight(70f), GetWidth(600f), GetHeight(340f)), levelfailedtxture1);
            if (GUI.Button(new Rect(GetWidth(250f), GetHeight(350f), GetWidth(150f), GetHeight(41f)), string.Empty, RestartButtonStyle))
            {
                StartCoroutine(Load());
                AdsManager.SharedObject().HideBanner();
                Application.LoadLevel(Application.loadedLevelName);
                if (PlayerPrefs.GetInt("mysoundon") == 0)
                {

                }
                else
                    AudioListener.volume = 0;
                isCrashed = false;
            }
            if (GUI.Button(new Rect(GetWidth(430f), GetHeight(350f), GetWidth(150f), GetHeight(41f)), string.Empty, LevelsButtonStyle))
            {
                AdsManager.SharedObject().HideBanner();
                Application.LoadLevel("newmenu");
            }
            GUI.EndGroup();
        }
        else if (dialog == Dialogs.TimeOver)
        {
            if (PlayerPrefs.GetInt("mysoundon") == 0)
            {

            }
            else
                AudioListener.volume = 0;
            GUI.BeginGroup(GroupRect);
            GUI.DrawTexture(new Rect(GetWidth(100f), GetHeight(70f), GetWidth(600f), GetHeight(340f)), levelfailedtxture);
            if (GUI.Button(new Rect(GetWidth(250f), GetHeight(350f), GetWidth(150f), GetHeight(41f)), string.Empty, RestartButtonStyle))
            {
                StartCoroutine(Load());
                Application.LoadLevel(Application.loadedLevelName);
                if (PlayerPrefs.GetInt("mysoundon") == 0)
                {

                }
                else
                    AudioListener.volume = 1;
                AdsManager.SharedObject().HideBanner();
            }
            if (GUI.Button(new Rect(GetWidth(430f), GetHeight(350f), GetWidth(150f), GetHeight(41f)), string.Empty, LevelsButtonStyle))
            {
                AdsManager.SharedObject().HideBanner();
                Application.LoadLevel("newmenu");
            }
            GUI.EndGroup();
        }
        else if (dialog == Dialogs.Paused)
        {
            if (PlayerPrefs.GetInt("mysoundon") == 0)
            {

            }
            else
                AudioListener.volume = 0;
            GUI.BeginGroup(GroupRect);
            GUI.DrawTexture(new Rect(GetWidth(100f), GetHeight(70f), GetWidth(600f), GetHeight(340f)), LevelPausedTexture);
            // Resume restores the play state; showgui then sets timeScale back to 1 and re-enables
            // steering on its next pass.
            if (GUI.Button(new Rect(GetWidth(490f), GetHeight(260f), GetWidth(150f), GetHeight(41f)), string.Empty, ResumeButtonStyle))
            {
                isPaused = false;
                esc = false;
                gmstate = gamestate.play;
                // Same extension as the Escape resume.
                timeDuration = timeDuration + startTime - timer;
                audioSourceEngin.mute = false;
                audioSourceBg.mute = false;
                if (PlayerPrefs.GetInt("mysoundon") == 0)
                {
                }
                else
                    AudioListener.volume = 1;
                AdsManager.SharedObject().HideHeyzapInterstitial();
                AdsManager.SharedObject().HideBanner();
            }
            if (GUI.Button(new Rect(GetWidth(320f), GetHeight(260f), GetWidth(150f), GetHeight(41f)), string.Empty, RestartButtonStyle))
            {
                StartCoroutine(Load());
                Application.LoadLevel(Application.loadedLevelName);
                if (PlayerPrefs.GetInt("mysoundon") == 0)
                {
                }
                else
                    AudioListener.volume = 1;
                AdsManager.SharedObject().HideBanner();
            }
            if (GUI.Button(new Rect(GetWidth(150f), GetHeight(260f), GetWidth(150f), GetHeight(41f)), string.Empty, LevelsButtonStyle))
            {
                AdsManager.SharedObject().HideBanner();
                Application.LoadLevel("newmenu");
            }
            GUI.EndGroup();
        }
    }

    /// <summary>
    /// Cycles the child camera through four views: Normal, BackView, topview, steeringview, then
    /// back to Normal. The first two reset the camera to the truck's pose before offsetting it (15
    /// back and 12 up, then 20 back and 8 up); the last two apply relative moves, so they depend on
    /// the view before them. A child named "Main Camera" must exist.
    /// </summary>
    public virtual void setCameraView()
    {
        if (cameraCurrentView == CameraAngles.Normal)
        {
            CameraViewChanged = true;
            cemratuch = true;
            transform.FindChild("Main Camera").transform.position = transform.position;
            transform.FindChild("Main Camera").transform.rotation = Quaternion.identity;
            transform.FindChild("Main Camera").transform.rotation = transform.rotation;

            transform.FindChild("Main Camera").transform.Rotate(new Vector3(26.1409f, 369.7499f, 2.52682f));
            transform.FindChild("Main Camera").transform.position = transform.FindChild("Main Camera").transform.position + (transform.forward * -15) + (transform.up * 12);
            cameraCurrentView = CameraAngles.BackView;

        }
        else if (cameraCurrentView == CameraAngles.BackView)
        {
            cemratuch = false;
            transform.FindChild("Main Camera").transform.position = transform.position;
            transform.FindChild("Main Camera").transform.rotation = Quaternion.identity;
            transform.FindChild("Main Camera").transform.rotation = transform.rotation;

            transform.FindChild("Main Camera").transform.Rotate(new Vector3(13.1409f, 369.7499f, 1.52682f));
            transform.FindChild("Main Camera").transform.position = transform.FindChild("Main Camera").transform.position + (transform.forward * -20) + (transform.up * 8);
            cameraCurrentView = CameraAngles.topview;
        }
        else if (cameraCurrentView == CameraAngles.topview)
        {

            cemratuch = false;
            transform.FindChild("Main Camera").transform.Rotate(new Vector3(-21.80141f, 0f, 0f));
            transform.FindChild("Main Camera").transform.Translate(new Vector3(0f, 14f, 8f));
            transform.FindChild("Main Camera").transform.Rotate(new Vector3(70, 0f, 0f));
            cameraCurrentView = CameraAngles.steeringview;
        }
        else if (cameraCurrentView == CameraAngles.steeringview)
        {

            cemratuch = false;
            transform.FindChild("Main Camera").transform.Translate(new Vector3(-5.8f, 20f, 20.08f));
            transform.FindChild("Main Camera").transform.Rotate(new Vector3(75.7f, 177.5075f, -4.945145E-06f));
            cameraCurrentView = CameraAngles.Normal;
            CameraViewChanged = false;
            cameraCurrentView = CameraAngles.Normal;

        }
    }

    /// <summary>
    /// Both checks run on every call. At or above MaxEngineRPM it picks the lowest index whose
    /// ratio keeps left-wheel rpm under the maximum; at or below MinEngineRPM it picks the highest
    /// index whose ratio lifts it over the minimum. If no index qualifies, the gear stays.
    /// </summary>
    public virtual void ShiftGears()
    {
        int curGear;
        if (EngineRPM >= MaxEngineRPM)
        {
            curGear = CurrentGear;
            for (int i = 0; i < GearRatio.Length; i++)
            {
                // With ratios [4, 2, 1], max 300 and wheel rpm 100: 4*100=400 fails and 2*100=200
                // passes, so the gear becomes index 1.
                if (FrontLeftWheel.rpm * GearRatio[i] < MaxEngineRPM)
                {
                    curGear = i;
                    break;
                }
            }
            CurrentGear = curGear;
        }
        if (EngineRPM <= MinEngineRPM)
        {
            curGear = CurrentGear;
            for (int j = GearRatio.Length - 1; j >= 0; j--)
            {
                // With ratios [4, 2, 1], min 100 and wheel rpm 30: 30 and 60 fail, and 4*30=120
                // passes, so the gear becomes index 0.
                if (FrontLeftWheel.rpm * GearRatio[j] > MinEngineRPM)
                {
                    curGear = j;
                    break;
                }
            }
            CurrentGear = curGear;
        }
    }

    /// <summary>
    /// Maps a y coordinate from a 480-high layout to the screen, truncating: GetHeight(240) on a
    /// 1080-high screen gives 540.
    /// </summary>
    public virtual int GetHeight(float value)
    {
        float percent = value * 100f / 480f;
        return (int)(Screen.height * percent / 100f);
    }

    /// <summary>
    /// Maps an x coordinate from an 800-wide layout to the screen, truncating: GetWidth(400) on a
    /// 1920-wide screen gives 960.
    /// </summary>
    public virtual int GetWidth(float value)
    {
        float percent = value * 100f / 800f;
        return (int)((Screen.width) * percent / 100f);
    }

    /// <summary>
    /// Reached only through Invoke by name from the completion branch, so the name must not change.
    /// </summary>
    public virtual void showLevelCompleteAdds()
    {
        AdsManager.SharedObject().ShowAdmobInterstitial();
        AdsManager.SharedObject().ShowBanner();
    }

    /// <summary>
    /// Invoked by name from the crash and time-over branches.
    /// </summary>
    public virtual void showLevelFailedAds()
    {
        AdsManager.SharedObject().ShowAdmobInterstitial();
        AdsManager.SharedObject().ShowBanner();
    }

    /// <summary>
    /// Invoked by name from the pause button in playstate.
    /// </summary>
    public virtual void showPauseAds()
    {
        AdsManager.SharedObject().ShowBanner();
        Heyzap.HZInterstitialAd.show();
    }

    public virtual void blinking()
    {
        StartCoroutine(lights());
    }

    public virtual void blinking1()
    {
        StartCoroutine(lights1());
    }

    /// <summary>
    /// Flips the left indicator 0.4 s after it starts. Update starts one of these each frame while
    /// steering left, so many overlap.
    /// </summary>
    public virtual IEnumerator lights()
    {
        if (leftturn.activeSelf)
        {
            yield return new WaitForSeconds(0.4f);
            leftturn.SetActive(false);
        }
        else
        {
            yield return new WaitForSeconds(0.4f);
            leftturn.SetActive(true);
        }
    }

    /// <summary>
    /// Same as lights for the right indicator, with a 0.5 s delay.
    /// </summary>
    public virtual IEnumerator lights1()
    {
        if (rightturn.activeSelf)
        {
            yield return new WaitForSeconds(0.5f);
            rightturn.SetActive(false);
        }
        else
        {
            yield return new WaitForSeconds(0.5f);
            rightturn.SetActive(true);
        }
    }

    /// <summary>
    /// After 50 yielded waits, shows an interstitial and banner only if the level is paused or
    /// complete at that moment.
    /// </summary>
    public virtual IEnumerator unityAD()
    {
        int counter = 50;
        while (true)
        {
            counter--;
            yield return new WaitForSeconds(0);
            if (counter <= 0)
            {
                break;
            }
        }

        if (isPaused || ISComplete)
        {
            print("pause ad");
            Heyzap.HZInterstitialAd.show();
            AdsManager.SharedObject().ShowBanner();
        }
    }

    /// <summary>
    /// Started from the crash branch; after 50 yielded waits it shows the interstitial and banner
    /// regardless of state.
    /// </summary>
    public virtual IEnumerator HazAppAD()
    {
        int counter = 50;
        while (true)
        {
            counter--;
            yield return new WaitForSeconds(0);
            if (counter <= 0)
            {
                break;
            }
        }
        print("Heyzap ad");
        Heyzap.HZInterstitialAd.show();
        AdsManager.SharedObject().ShowBanner();
    }

    public virtual IEnumerator AdmobeAD()
    {
        int counter = 50;
        while (true)
        {
            counter--;
            yield return new WaitForSeconds(0);
            if (counter <= 0)
            {
                break;
            }
        }
        print("Admobe ad");
        AdsManager.SharedObject().ShowBanner();
        AdsManager.SharedObject().ShowAdmobInterstitial ();
    }

    /// <summary>
    /// Shows the large activity indicator on a handheld device; the callers start it right before
    /// Application.LoadLevel, which replaces the scene.
    /// </summary>
    public virtual IEnumerator Load()
    {
        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
        Handheld.StartActivityIndicator();
        yield return new WaitForSeconds(0);
    }
    public virtual void Main()
    {
    }
}
