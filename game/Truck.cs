/*
 * Drives a Unity truck with WheelColliders and runs its level. Each frame Update turns shared
 * static input values (throttle factor, steering axis, brake value, brake flag) into motor, steer
 * and brake torque, picks a gear from wheel RPM, tests whether the object named kipplader sits on
 * the parking area, and tracks touches by finger id. OnGUI draws the on-screen controls through
 * playstate and, in showgui, moves between play, success, crash, time-over and pause, freezing
 * time, saving progress to PlayerPrefs and showing the matching dialog. Start must run first: it
 * resets static flags, which outlive a scene reload, loads textures and sounds from Resources and
 * lays out the buttons on an 800 by 480 reference screen. The countdown is shared by showgui,
 * which advances startTime, the two pause paths, which copy it into timer, and the two resume
 * paths, which extend timeDuration.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Truck : MonoBehaviour {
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
    public Texture BrakeButtonNormalText;
    public Texture BrakeButtonActiveText;
    /// <summary>
    /// Read only by playstate, to choose between the normal and pressed accelerator image and
    /// rectangle.
    /// </summary>
    [NonSerialized]
    public static bool ForwardButtonPressed;
    [NonSerialized]
    public static bool BackwardButtonPressed;
    [NonSerialized]
    public static bool CameraViewChanged;
    /// <summary>
    /// While true, each GUI call in play sets brakeactive and puts 60 brake torque on all four
    /// wheels.
    /// </summary>
    [NonSerialized]
    public static bool BrakeButtonPressed;
    /// <summary>
    /// Set by Update once kipplader is inside the parking square. Nothing in this class clears it,
    /// so the success branch of showgui runs on every GUI call after that.
    /// </summary>
    public bool levelCompleted;
    /// <summary>
    /// Set by OnCollisionEnter on a "trafic" contact. Start clears it because the static value
    /// would otherwise carry over into the reloaded scene.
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
    /// Scaled from the 800 by 480 layout in Start. Being static, each rectangle holds whatever the
    /// last Truck to run Start computed.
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
    /// Only selects which gear image playstate draws; Start sets it back to true on each load.
    /// </summary>
    [NonSerialized]
    public static bool isParkingGear = true;
    /// <summary>
    /// Indexed by CurrentGear and used as a divisor in Update every frame, so it must be non-empty
    /// and CurrentGear must stay in range. A zero ratio makes the float division give infinite
    /// motor torque.
    /// </summary>
    public float[] GearRatio;
    public int CurrentGear;
    public int score;
    [NonSerialized]
    public static bool TrailerParked;
    /// <summary>
    /// Live touch trackers. trackerLookup maps a fingerId to its tracker, or to null once
    /// EndTracking has run for it.
    /// </summary>
    public ArrayList trackers = new ArrayList();
    public Hashtable trackerLookup = new Hashtable();
    [NonSerialized]
    public static bool crashed = true;
    [NonSerialized]
    public static bool isMenuAds = true;
    /// <summary>
    /// One-shot guard: whichever end-of-level branch in showgui runs first clears it, so the ad
    /// coroutine and the unlockLevels increment happen once per scene load.
    /// </summary>
    public bool isDeathAds = true;
    [NonSerialized]
    public static bool cemratuch = true;
    public float EngineTorque = 50f;
    public float MaxEngineRPM = 300f;
    public float MinEngineRPM = 100f;
    /// <summary>
    /// Throttle factor: motor torque is EngineTorque / GearRatio[CurrentGear] times this value, so
    /// 0 gives no drive and a negative value drives backwards.
    /// </summary>
    [NonSerialized]
    public static float simplevaue;
    /// <summary>
    /// Written into all four brakeTorque values at the end of every Update, so it is the brake
    /// torque the wheels keep for the physics step.
    /// </summary>
    [NonSerialized]
    public static float brakevaue;
    private float EngineRPM;
    public GUISkin mainskin;
    private bool doWindow0;
    public GUIStyle style;
    private CameraAnglestruck cameraCurrentView = CameraAnglestruck.Normal;
    private gamestatetruck gmstate = gamestatetruck.play;
    /// <summary>
    /// Steering factor: both front wheels get 7 * xAxis degrees, so 1 gives 7 and -0.5 gives -3.5.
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
    /// Whole seconds since the level loaded, plus one. showgui refreshes it only while play is
    /// running, so it stays frozen during pause, crash and success.
    /// </summary>
    public int startTime;
    /// <summary>
    /// Remaining seconds, timeDuration minus startTime, shown by the countdown text.
    /// </summary>
    public int Etimer;
    /// <summary>
    /// Copy of startTime taken when a pause starts; resume adds startTime - timer to timeDuration.
    /// </summary>
    public int timer;
    /// <summary>
    /// Time limit in seconds. Resume raises it, so it can grow beyond its starting value.
    /// </summary>
    public double timeDuration = 160;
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
    /// Handshake flag: playstate sets it while the brake button is held, and the next Update lights
    /// the brake lamps and clears it.
    /// </summary>
    public bool brakeactive;
    public virtual void Awake() {
    }

    /// <summary>
    /// Resets per-level state first, because the static flags keep the values they had before the
    /// scene was reloaded.
    /// </summary>
    public virtual void Start() {
            brakeactive=false;
        // Creates the "unltotal" key with 1 the first time only, so showgui can compare it with
        // the level index.
        if (!PlayerPrefs.HasKey("unltotal"))
        {
            PlayerPrefs.SetInt("unltotal", 1);
        }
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
        // Puts the center of mass half a unit below the body's origin, which makes the truck
        // harder to tip over.
        rigidbody.centerOfMass = new Vector3(0, -0.5f, 0);
        ForwardButtonNormalText = (Texture)Resources.Load("accelerator");
        ForwardButtonActiveText = (Texture)Resources.Load("accelerator");
        ParkingToggleBtn = (Texture)Resources.Load("parking");
        ReverseToggleBtn = (Texture)Resources.Load("reverse");
        BrakeButtonNormalText=(Texture)Resources.Load("brake");
        BrakeButtonActiveText=(Texture)Resources.Load("brake");
        TitleTexture = (Texture2D)Resources.Load("level-cmplted-frame");
        timeBg = (Texture2D)Resources.Load("time");
        warningtexture = (Texture2D)Resources.Load("warning");
        levelfailedtxture = (Texture2D)Resources.Load("failed-frame");
        buttontexture = (Texture)Resources.Load("button");
        CameraButtonStyle.normal.background = (Texture2D)Resources.Load("camera");
        CameraButtonStyle.hover.background = (Texture2D)Resources.Load("camera");
        CameraButtonStyle.active.background = (Texture2D)Resources.Load("camera");
        diconnectbodysounds = (AudioClip)Resources.Load("Glass_Break-jane_doe-958181291");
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
        // GetWidth and GetHeight map 800 by 480 coordinates to the real screen: on 1920 by 1080
        // this rectangle starts at x 1728, y 753.
        btnForwardRect = new Rect(GetWidth(720), GetHeight(335), GetWidth(60), GetHeight(139));
        btnForwardRect1 = new Rect(GetWidth(720), GetHeight(350), GetWidth(60), GetHeight(125));
        btnBackwardRect = new Rect(GetWidth(180), GetHeight(40), GetWidth(150), GetHeight(69));
        tglbtnParkingRect = new Rect(GetWidth(660), GetHeight(180), GetWidth(130), GetHeight(130));
        btnBrakeRect=new Rect(GetWidth(550), GetHeight(405), GetWidth(150), GetHeight(69));
        btnBrakeRect1=new Rect(GetWidth(550), GetHeight(415), GetWidth(150), GetHeight(59));
        GroupRect = new Rect(0, 0, GetWidth(800), GetHeight(480));
        DialogBoxRect = new Rect(Screen.width / 2 - 380, Screen.height / 2 - 250, 300, 300);
        CameraRect = new Rect(GetWidth(730), GetHeight(10), GetWidth(60), GetHeight(59));
        pauseRect = new Rect(GetWidth(10), GetHeight(10), GetWidth(60), GetHeight(59));
        CameraViewChanged = false;
        cameraCurrentView = CameraAnglestruck.Normal;
        labels.normal.textColor = Color.black;
        // Font size follows screen width: 36 of 800 reference pixels is 86 pixels on a 1920 wide
        // screen.
        labels.fontSize = GetWidth(36);
        labels.font = (Font)Resources.Load("28 Days Later_0");
        myJoint = (ConfigurableJoint)this.GetComponent("ConfigurableJoint");
        // The start clip and both audio sources are only turned on when the shared sound setting
        // is exactly 1.
        sound = staticGameValues.sound;
        if (sound == 1)
        {
            audioSourceBg.enabled = true;
            audio.PlayOneShot(enginstartsound);
        }
        // The engine loop source is enabled 1.9 seconds later, so it does not start together with
        // the start clip.
        Invoke("delayForSound", 1.9f);
    }

    public virtual void delayForSound() {
        if (sound == 1)
        {
            audioSourceEngin.enabled = true;
        }
    }

    /// <summary>
    /// Runs before OnGUI in each frame, so brakeactive set during the previous frame's GUI is
    /// consumed here.
    /// </summary>
    public virtual void Update() {
        // Looked up by name every frame; if either object is missing, the parking test below
        // throws a NullReferenceException.
        GameObject parkingarea = GameObject.Find("parkingarea");
        GameObject kipplader = GameObject.Find("kipplader");
       int brkTorq;




            // Brake lamps follow brakeactive. The torque set in both branches is replaced by
            // brakevaue further down in this Update.
            if (brakeactive) {
            brakelight1.active=true;
            brakelight2.active=true;
            brkTorq = 60;
            FrontLeftWheel.brakeTorque = brkTorq;
					FrontRightWheel.brakeTorque = brkTorq;
					BackLeftWheel.brakeTorque = brkTorq;
					BackRightWheel.brakeTorque = brkTorq;
                    brakeactive = false;
        }
                    else
                    {
                    brakelight1.active=false;
            brakelight2.active=false;
                        FrontLeftWheel.brakeTorque = 0;
						FrontRightWheel.brakeTorque = 0;
						BackLeftWheel.brakeTorque = 0;
					    BackRightWheel.brakeTorque = 0;
                    }

        


        // Escape while playing pauses, unless the level is already complete or crashed; it takes
        // the same steps as the pause button in playstate.
        if (Input.GetKeyDown(KeyCode.Escape)) {
            if (gmstate == gamestatetruck.play) {
                if (!ISComplete && !isCrashed){
                isPaused = true;
                audio.Pause();
                // Saves the frozen countdown time. Resume adds startTime minus this value to
                // timeDuration: both count whole seconds plus one, so a pause costs no time.
                timer = startTime;
                transform.rigidbody.Sleep();
                StartCoroutine(unityAD());
            }
            }
            else if (!ISComplete && !isCrashed) {
                    // Escape outside play resumes whenever neither ISComplete nor isCrashed is
                    // set.
                    isPaused = false;
                    gmstate = gamestatetruck.play;
                    // Adds the countdown seconds passed while paused to timeDuration. It mirrors the
                    // Resume button in ShowDialog, so keep the two in step.
                    timeDuration += startTime - timer;
                    audioSourceEngin.mute=false;
                    audioSourceBg.mute=false;
                }
        }
        // Drag grows with speed: at 25 m/s it is 0.1, at 50 m/s 0.2.
        rigidbody.drag = rigidbody.velocity.magnitude / 250;
        // Front wheel average times the current ratio: wheels at 100 and 120 rpm with ratio 2 give
        // 220.
        EngineRPM = ((FrontLeftWheel.rpm + FrontRightWheel.rpm) / 2) * GearRatio[CurrentGear];
        // Shifting happens after EngineRPM is computed, so the new gear affects torque this frame
        // and RPM from the next frame on.
        ShiftGears();
        // Pitch is 1 at rest and rises with RPM, capped at 2: 150 of 300 max RPM gives 1.5, and
        // 600 would give 3 before the cap.
        audio.pitch = (Mathf.Abs(EngineRPM / MaxEngineRPM) + 1f);
        if (audio.pitch > 2f) {
            audio.pitch = 2f;
        }
        // Level counts as complete when kipplader is within 0.8 units of the parking area on both
        // x and z; a distance of exactly 0.8 still counts.
        if (!(kipplader.transform.position.x > parkingarea.transform.position.x + 0.8f) && !(kipplader.transform.position.x < parkingarea.transform.position.x - 0.8f) && !(kipplader.transform.position.z > parkingarea.transform.position.z + 0.8f) && !(kipplader.transform.position.z < parkingarea.transform.position.z - 0.8f)) {
            levelCompleted = true;
        }
        // Only the front wheels get motor torque: EngineTorque 50 in a gear of ratio 2 with
        // simplevaue 1 gives 25 per wheel.
        FrontLeftWheel.motorTorque = (EngineTorque / GearRatio[CurrentGear]) * simplevaue;
        FrontRightWheel.motorTorque = (EngineTorque / GearRatio[CurrentGear]) * simplevaue;
        FrontLeftWheel.steerAngle = 7 * xAxis;
        FrontRightWheel.steerAngle = 7 * xAxis;
        // A negative left steer angle starts the left blinker coroutine, and a positive right
        // steer angle starts the right one. A new coroutine starts every frame while steering, and
        // the lamp is switched off when steering stops.
        if (!(FrontLeftWheel.steerAngle >= 0)) {
            blinking();
        }
        else {
            leftturn.active = false;
        }
        if (!(FrontRightWheel.steerAngle <= 0)) {
            blinking1();
        }
        else {
            rightturn.active = false;
        }
        FrontLeftWheel.brakeTorque = brakevaue;
        FrontRightWheel.brakeTorque = brakevaue;
        BackLeftWheel.brakeTorque = brakevaue;
        BackRightWheel.brakeTorque = brakevaue;
        // Each tracker is cleaned before this frame's touches are applied. Trackers still not
        // dirty after the loop below are ended.
        foreach (dumperTouchTracker tracker in trackers) {
            tracker.Clean();
        }
        dumperTouchTracker tracker1;
        int i = 0;
        Touch[] touches = Input.touches;
        for (int length = touches.Length; i < length; ++i) {

            // Hashtable returns null for an unknown key and for a key EndTracking set to null, so
            // both cases start a new tracker.
            tracker1 = (dumperTouchTracker)trackerLookup[touches[i].fingerId];

            
            if (tracker1 != null) {    
                tracker1.Update(touches[i]);
            }
            else
            {
                tracker1 = this.BeginTracking(touches[i]);
            }
        }
        // Finished trackers are collected first because removing from an ArrayList inside its own
        // foreach throws InvalidOperationException.
        ArrayList finished = new ArrayList();
        foreach (dumperTouchTracker tracker2 in trackers) {
            if (!tracker2.isDirty) {
                finished.Add(tracker2);
            }
        }
        foreach (dumperTouchTracker tracker3 in finished) {
            this.EndTracking(tracker3);
        }
    }

    /// <summary>
    /// Any contact point whose other collider is tagged "trafic" marks the truck as crashed; other
    /// contacts change nothing.
    /// </summary>
    public virtual void OnCollisionEnter(Collision collision) {
        int i = 0;
        ContactPoint[] contacts = collision.contacts;
        for (int length = contacts.Length; i < length; ++i) {
            ContactPoint contactPoint = contacts[i];
            if (contactPoint.otherCollider.tag.Equals("trafic")) {
                isCrashed = true;
            }
            if (contactPoint.otherCollider.tag.Equals("trafic")) {
                isCrashed = true;
            }
        }
    }

    /// <summary>
    /// Registers the tracker in both the list and the fingerId map; if the finger id already had a
    /// tracker, the map now points to the new one.
    /// </summary>
    public virtual dumperTouchTracker BeginTracking(Touch touch) {
        dumperTouchTracker tracker;
        trackers.Add(tracker = new dumperTouchTracker(touch));
        trackerLookup[touch.fingerId]=tracker;
        return tracker;
    }

    /// <summary>
    /// Sets the map entry to null instead of removing it; the lookup in Update treats both the same
    /// way.
    /// </summary>
    public virtual void EndTracking(dumperTouchTracker tracker) {
        tracker.End();
        trackers.Remove(tracker);
        trackerLookup[tracker.fingerId]=null;
    }

    /// <summary>
    /// Unity calls OnGUI several times per frame (layout, input and repaint events), so state
    /// changes in showgui can happen more than once a frame.
    /// </summary>
    public virtual void OnGUI()
    {
        this.showgui();
        // Computed after showgui, so the countdown text drawn in this call uses the value from the
        // previous call.
        this.Etimer = (int)(this.timeDuration - this.startTime);
    }

    /// <summary>
    /// The play branch runs first and sets timeScale to 1. The end-state branches after it set
    /// timeScale back to 0 in the same call, and they win.
    /// </summary>
    public virtual void showgui() {
        if (gmstate == gamestatetruck.play) {
            playstate();
            Time.timeScale = 1;
            ((dumpertuchsteering)GetComponent(typeof(dumpertuchsteering))).enabled = true;
            timeCanvas.SetActive(true);
        }
        // Success runs only when not crashed or paused. It freezes time and the body, then stores
        // progress.
        if (levelCompleted && !isCrashed && !isPaused) {
            Time.timeScale = 0;
            transform.rigidbody.Sleep();
            // Because this branch repeats on every GUI call, the value written here is the score
            // computed on the previous call.
            PlayerPrefs.SetInt(Application.loadedLevelName, score);
            // Scene index 3 writes key "LockedLevel4" with value 4.
            PlayerPrefs.SetInt("LockedLevel" + (Application.loadedLevel + 1), Application.loadedLevel + 1);
            
            // unltotal only grows: with unltotal 2 on level 3 it becomes 4; with unltotal 5 on
            // level 3 it stays 5.
            if (PlayerPrefs.GetInt("unltotal") > Application.loadedLevel)
            {
            }
            else
            {
                PlayerPrefs.SetInt("unltotal", Application.loadedLevel + 1);
            }
            PlayerPrefs.Save();
            // Remaining seconds at completion: timeDuration 160 and startTime 40 give a score of
            // 120.
            score = (int)(this.timeDuration - this.startTime);
            ((dumpertuchsteering)GetComponent(typeof(dumpertuchsteering))).enabled = false;
            timeCanvas.SetActive(false);
            gmstate = gamestatetruck.nonplay;
            if (isDeathAds) {
                int selectedLevel=PlayerPrefs.GetInt("selectedLevel");
                int unlockLevels=PlayerPrefs.GetInt("unlockLevels");
                // unlockLevels grows only when the finished level is the newest one: selectedLevel
                // 4 with unlockLevels 5 makes it 6.
                if(selectedLevel+1==unlockLevels)
                PlayerPrefs.SetInt("unlockLevels",unlockLevels+1);
                ISComplete = true;
                StartCoroutine(unityAD());
                isDeathAds = false;
            }
            ShowDialog(Dialogstruck.Success);
            audio.Pause();
        }
        else if (isCrashed && !isPaused && !levelCompleted) {
            // A crash shows the crash dialog only when not paused and not completed; the ad
            // coroutine starts once.
            rigidbody.Sleep();
            Time.timeScale = 0;
            ((dumpertuchsteering)GetComponent(typeof(dumpertuchsteering))).enabled = false;
            timeCanvas.SetActive(false);
            if (isDeathAds) {
                StartCoroutine(HazAppAD());
                isDeathAds = false;
            }
            gmstate = gamestatetruck.nonplay;
            ShowDialog(Dialogstruck.Crashed);
        }
        // timeSinceLevelLoad 12.7 gives startTime 13. The value freezes in every non-play case.
        if (!isCrashed && !isPaused && !levelCompleted) {
            startTime = (int)((double)Time.timeSinceLevelLoad + 1);
        }
        // With timeDuration 160, time runs out once startTime reaches 160, which is when
        // timeSinceLevelLoad reaches 159.
        if (startTime < timeDuration) {
            labels.fontSize = TimerFormat.getFontSize(20);
            if (!ISComplete && !isPaused && !isCrashed) {
                timeTextUI.text = TimerFormat.FormatTime(this.Etimer);
            }
        }
        else {
            timeOver = true;
        }
        // Time-over yields to a crash, but not to success or pause, so its dialog can be drawn in
        // the same call as theirs.
        if (timeOver && !isCrashed) {
            transform.rigidbody.Sleep();

            ((dumpertuchsteering)GetComponent(typeof(dumpertuchsteering))).enabled = false;
            timeCanvas.SetActive(false);
            Time.timeScale = 0;
            gmstate = gamestatetruck.nonplay;
            if (isDeathAds) {

                StartCoroutine(HazAppAD() );
                isDeathAds = false;
            }

            ShowDialog(Dialogstruck.TimeOver);
            audio.Pause();
        }
        // The pause dialog is skipped once time is over or the truck crashed, so those dialogs
        // take over.
        if (isPaused && !timeOver && !isCrashed) {

           


            transform.rigidbody.Sleep();
                        Time.timeScale = 0;
            ((dumpertuchsteering)GetComponent(typeof(dumpertuchsteering))).enabled = false;
            timeCanvas.SetActive(false);

            gmstate = gamestatetruck.nonplay;
            ShowDialog(Dialogstruck.Paused);
            audio.Pause();
        }
    }

    public virtual void switchstate() {
        viewchange = !viewchange;
    }

    /// <summary>
    /// Draws the driving controls each GUI call while in play and starts the engine audio again if
    /// it stopped.
    /// </summary>
    public virtual void playstate() {
        if (audio.isPlaying == false) {
            audio.Play();
        }
        // The pressed image uses a rectangle 15 reference pixels lower and shorter than the normal
        // one.
        if (ForwardButtonPressed) {
            GUI.DrawTexture(btnForwardRect1, ForwardButtonActiveText);
        }
        else {
            GUI.DrawTexture(btnForwardRect, ForwardButtonNormalText);
        }
        if (isParkingGear) {
            GUI.DrawTexture(tglbtnParkingRect, ParkingToggleBtn);
        }
        else {
            GUI.DrawTexture(tglbtnParkingRect, ReverseToggleBtn);
        }
        if (BrakeButtonPressed) {
            brakeactive=true;
            

            int brkTorq = 60;
            FrontLeftWheel.brakeTorque = brkTorq;
			FrontRightWheel.brakeTorque = brkTorq;
			BackLeftWheel.brakeTorque = brkTorq;
			BackRightWheel.brakeTorque = brkTorq;
           

            // The RepeatButton result is ignored; it only draws the pressed brake image.
            GUI.RepeatButton(btnBrakeRect1, BrakeButtonActiveText);
        }
        else {
            GUI.DrawTexture(btnBrakeRect, BrakeButtonNormalText);
        }
        // Pressing pause sets isPaused, so later in the same showgui call the pause branch
        // switches to nonplay and shows the dialog.
        if (GUI.Button(pauseRect, string.Empty, PausedButtonStyle)) {
            isPaused = true;
            audio.Pause();
            timer = startTime;
            transform.rigidbody.Sleep();
            StartCoroutine(unityAD());
        }
        // The skin is set after the controls, so it applies to GUI drawn later in this call, such
        // as the dialogs.
        GUI.skin = mainskin;

    }

    /// <summary>
    /// Called on every GUI call while a dialog is up, so both audio sources are muted again each
    /// time until Resume unmutes them.
    /// </summary>
    public virtual void ShowDialog(Dialogstruck dialog) {
        audioSourceEngin.mute = true;
        audioSourceBg.mute=true;
        if (dialog == Dialogstruck.Success) {
            // Every dialog is drawn in 800 by 480 reference space: a 580 by 334 frame at 100, 90
            // and buttons 130 by 50 at y 280.
            GUI.BeginGroup(GroupRect);
            GUI.DrawTexture(new Rect(GetWidth(100), GetHeight(90), GetWidth(580), GetHeight(334)), TitleTexture);
            if (GUI.Button(new Rect(GetWidth(330), GetHeight(280), GetWidth(130), GetHeight(50)), string.Empty, LevelsButtonStyle)) {
                Application.LoadLevel("newmenu");
            }
            if (GUI.Button(new Rect(GetWidth(170), GetHeight(280), GetWidth(130), GetHeight(50)), string.Empty, RestartButtonStyle)) {
                Application.LoadLevel(Application.loadedLevelName);
            }
            if (GUI.Button(new Rect(GetWidth(490), GetHeight(280), GetWidth(130), GetHeight(50)), string.Empty, NextButtonStyle)) {
                // Next moves selectedLevel forward by one and loads the following build index; the
                // last scene has none after it.
                PlayerPrefs.SetInt("selectedLevel",PlayerPrefs.GetInt("selectedLevel")+1);
                Application.LoadLevel(Application.loadedLevel + 1);
            }
            GUI.EndGroup();
        }
        else if (dialog == Dialogstruck.Crashed) {
            GUI.BeginGroup(GroupRect);
            GUI.DrawTexture(new Rect(GetWidth(100), GetHeight(90), GetWidth(580), GetHeight(334)), levelfailedtxture);
            // isCrashed is cleared right after the load request; Start also clears it when the
            // scene starts again.
            if (GUI.Button(new Rect(GetWidth(250), GetHeight(280), GetWidth(130), GetHeight(50)), string.Empty, RestartButtonStyle)) {
                Application.LoadLevel(Application.loadedLevelName);
                isCrashed = false;
            }
            if (GUI.Button(new Rect(GetWidth(410), GetHeight(280), GetWidth(130), GetHeight(50)), string.Empty, LevelsButtonStyle)) {
                 Application.LoadLevel("newmenu"); 
            }
            GUI.EndGroup();
        }
        else if (dialog == Dialogstruck.TimeOver) {
            GUI.BeginGroup(GroupRect);
            GUI.DrawTexture(new Rect(GetWidth(100), GetHeight(90), GetWidth(580), GetHeight(334)), levelfailedtxture);
           
            if (GUI.Button(new Rect(GetWidth(260), GetHeight(280), GetWidth(130), GetHeight(50)), string.Empty, RestartButtonStyle)) {
                Application.LoadLevel(Application.loadedLevelName);
            }
            if (GUI.Button(new Rect(GetWidth(420), GetHeight(280), GetWidth(130), GetHeight(50)), string.Empty, LevelsButtonStyle)) {
                Application.LoadLevel("newmenu");
            }
            GUI.EndGroup();

        }
        else if (dialog == Dialogstruck.Paused) {
            GUI.BeginGroup(GroupRect);
            GUI.DrawTexture(new Rect(GetWidth(100), GetHeight(90), GetWidth(580), GetHeight(334)), LevelPausedTexture);
           
            // Resume restores play and unmutes, and extends timeDuration by the seconds counted
            // since the pause, like the Escape path in Update.
            if (GUI.Button(new Rect(GetWidth(490), GetHeight(280), GetWidth(130), GetHeight(50)), string.Empty, ResumeButtonStyle)) {
                isPaused = false;
                gmstate = gamestatetruck.play;
                timeDuration += startTime - timer;
                audioSourceEngin.mute = false;
                audioSourceBg.mute = false;
            }

            if (GUI.Button(new Rect(GetWidth(170), GetHeight(280), GetWidth(130), GetHeight(50)), string.Empty, RestartButtonStyle)) {
                Application.LoadLevel(Application.loadedLevelName);
            }
            if (GUI.Button(new Rect(GetWidth(330), GetHeight(280), GetWidth(130), GetHeight(50)), string.Empty, LevelsButtonStyle)) {
                Application.LoadLevel("newmenu");
            }
            GUI.EndGroup();
        }

    }

    /// <summary>
    /// Cycles Normal, BackView, topview, steeringview and back to Normal. The first two place the
    /// camera from the truck's own pose; the last two only move it relative to where the previous
    /// step left it, so the order must stay as it is.
    /// </summary>
    public virtual void setCameraView() {
        if (cameraCurrentView == CameraAnglestruck.Normal) {
            CameraViewChanged = true;
            cemratuch = true;
            // FindChild looks only at direct children and returns null when none is named "Main
            // Camera", which would throw here.
            transform.FindChild("Main Camera").transform.position = transform.position;
            transform.FindChild("Main Camera").transform.rotation = Quaternion.identity;
            transform.FindChild("Main Camera").transform.rotation = transform.rotation;
            transform.FindChild("Main Camera").transform.Rotate(new Vector3(26.1409f, 369.7499f, 2.52682f));
            transform.FindChild("Main Camera").transform.position = transform.FindChild("Main Camera").transform.position + transform.forward * -15 + transform.up * 12;
            cameraCurrentView = CameraAnglestruck.BackView;
        }
        else if (cameraCurrentView == CameraAnglestruck.BackView) {
            cemratuch = false;
            transform.FindChild("Main Camera").transform.position = transform.position;
            transform.FindChild("Main Camera").transform.rotation = Quaternion.identity;
            transform.FindChild("Main Camera").transform.rotation = transform.rotation;
            transform.FindChild("Main Camera").transform.Rotate(new Vector3(13.1409f, 369.7499f, 1.52682f));
            transform.FindChild("Main Camera").transform.position = transform.FindChild("Main Camera").transform.position + transform.forward * -20 + transform.up * 8;
            cameraCurrentView = CameraAnglestruck.topview;
        }
        else if (cameraCurrentView == CameraAnglestruck.topview) {
            cemratuch = false;
            // Pitches up, moves 14 up and 8 forward in the camera's own space, then pitches down
            // 70 degrees.
            transform.FindChild("Main Camera").transform.Rotate(new Vector3(-21.80141f, 0, 0));
            transform.FindChild("Main Camera").transform.Translate(new Vector3(0, 14, 8));
            transform.FindChild("Main Camera").transform.Rotate(new Vector3(70, 0, 0));
            cameraCurrentView = CameraAnglestruck.steeringview;
        }
        else if (cameraCurrentView == CameraAnglestruck.steeringview) {
            cemratuch = false;
            // Offsets the camera from the topview pose, and the flags return to their starting
            // values.
            transform.FindChild("Main Camera").transform.Translate(new Vector3(-5.8f, 20, 20.08f));
            transform.FindChild("Main Camera").transform.Rotate(new Vector3(75.7f, 177.5075f, -4.945145E-06f));
            cameraCurrentView = CameraAnglestruck.Normal;
            CameraViewChanged = false;
            cameraCurrentView = CameraAnglestruck.Normal;
        }
    }

    /// <summary>
    /// Changes gear only at the RPM limits: at or above MaxEngineRPM it upshifts, at or below
    /// MinEngineRPM it downshifts. Both use only the front left wheel's rpm.
    /// </summary>
    public virtual void ShiftGears() {
        // Takes the lowest index whose ratio keeps RPM under the max: ratios 4, 2, 1 with 100 rpm
        // and max 300 give 400, then 200, so gear 1. If no ratio fits, the gear stays.
        if (!(EngineRPM < MaxEngineRPM)) {
            int newgear = CurrentGear;
            int index = 0;
            while (index < GearRatio.Length) {
                if (FrontLeftWheel.rpm * GearRatio[index] < MaxEngineRPM) {
                    newgear = index;
                    break;
                }
                ++index;
            }
            CurrentGear = newgear;
        }
        // Scans from the highest index down for a ratio that keeps RPM above the min: ratios 4, 2,
        // 1 at 30 rpm with min 100 give 30, 60, then 120, so gear 0.
        if (!(EngineRPM > MinEngineRPM)) {
            int newgear = CurrentGear;
            int index = GearRatio.Length - 1;
            while (index >= 0) {
                if (FrontLeftWheel.rpm * GearRatio[index] > MinEngineRPM) {
                    newgear = index;
                    break;
                }
                --index;
            }
            CurrentGear = newgear;
        }
    }

    /// <summary>
    /// Maps a y in the 480-high reference layout to screen pixels, cutting off the fraction: 335 on
    /// 1080 gives 753.
    /// </summary>
    public virtual int GetHeight(float value) {
        float percent = value * 100 / 480;
        return (int)(Screen.height * percent / 100);
    }

    /// <summary>
    /// Maps an x in the 800-wide reference layout to screen pixels: 720 on 1920 gives 1728.
    /// </summary>
    public virtual int GetWidth(float value) {
        float percent = value * 100 / 800;
        return (int)(Screen.width * percent / 100);
    }

    public virtual void showLevelCompleteAdds() {
        
    }

    public virtual void showLevelFailedAds() {
        
    }

    public virtual void showPauseAds() {
        
    }

    public virtual void blinking() {
        StartCoroutine(lights());
    }

    public virtual void blinking1() {
        StartCoroutine(lights1());
    }

    /// <summary>
    /// The lamp state is read before the wait, so every coroutine started in the same 0.4 seconds
    /// sets the same value when its wait ends.
    /// </summary>
    public virtual IEnumerator lights() {
        if (leftturn.activeSelf) {
            yield return new WaitForSeconds(0.4f);
            leftturn.active = (false);
        }
        else {
            yield return new WaitForSeconds(0.4f);
            leftturn.active = (true);
        }
    }

    /// <summary>
    /// Same as lights, for the right lamp with a 0.5 second wait.
    /// </summary>
    public virtual IEnumerator lights1() {
        if (rightturn.activeSelf) {
            yield return new WaitForSeconds(0.5f);
            rightturn.active = (false);
        }
        else {
            yield return new WaitForSeconds(0.5f);
            rightturn.active = (true);
        }
    }

    /// <summary>
    /// Yields 50 times, then prints only if the game is still paused or complete at that point.
    /// </summary>
    public virtual IEnumerator unityAD() {
        int counter = 50;
        while (true) {
            --counter;
            yield return new WaitForSeconds(0);
            if (counter <= 0)
                break;
        }
        if (isPaused || ISComplete) {
            print(
    "unity ad");
        }
    }

    /// <summary>
    /// Yields 50 times, then prints no matter what the game state is.
    /// </summary>
    public virtual IEnumerator HazAppAD() {
        int counter = 50;
        while (true) {
            --counter;
            yield return new WaitForSeconds(0);
            if (counter <= 0)
                break;
        }
        print(
    "Heyzap ad");
    }

    public virtual IEnumerator AdmobeAD() {
        int counter = 50;
        while (true) {
            --counter;
            yield return new WaitForSeconds(0);
            if (counter <= 0)
                break;
        }
        print(
    "Admobe ad");
    }

    public virtual void Main() {
    }
}
