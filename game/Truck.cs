using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
using UnityEngine.UI;

/// <summary>
/// Drives the truck from the static touch inputs, tracks touches per finger, and runs the play,
/// success, crash, time-over and pause screens from OnGUI. Statics outlive a scene reload, which is
/// why Start resets several of them.
/// </summary>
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
    [NonSerialized]
    public static bool ForwardButtonPressed;
    [NonSerialized]
    public static bool BackwardButtonPressed;
    [NonSerialized]
    public static bool CameraViewChanged;
    [NonSerialized]
    public static bool BrakeButtonPressed;
    public bool levelCompleted;
    [NonSerialized]
    public static bool isCrashed;
    public bool viewchange;
    public GameObject brakelight1;
    public GameObject brakelight2;
    public GameObject leftturn;
    public GameObject rightturn;
    public bool timeOver;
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
    [NonSerialized]
    public static bool isParkingGear = true;
    public float[] GearRatio;
    public int CurrentGear;
    public int score;
    [NonSerialized]
    public static bool TrailerParked;
    public ArrayList trackers = new ArrayList();
    public Hashtable trackerLookup = new Hashtable();
    [NonSerialized]
    public static bool crashed = true;
    [NonSerialized]
    public static bool isMenuAds = true;
    public bool isDeathAds = true;
    [NonSerialized]
    public static bool cemratuch = true;
    public float EngineTorque = 50f;
    public float MaxEngineRPM = 300f;
    public float MinEngineRPM = 100f;
    [NonSerialized]
    public static float simplevaue;
    [NonSerialized]
    public static float brakevaue;
    private float EngineRPM;
    public GUISkin mainskin;
    private bool doWindow0;
    public GUIStyle style;
    private CameraAnglestruck cameraCurrentView = CameraAnglestruck.Normal;
    private gamestatetruck gmstate = gamestatetruck.play;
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
    public int startTime;
    public int Etimer;
    public int timer;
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
    public bool brakeactive;
    public virtual void Awake() {
    }

    public virtual void Start() {
            brakeactive=false;
        if (!PlayerPrefs.HasKey("unltotal"))
        {
            // First run only. Later code only ever raises this value, never lowers it.
            PlayerPrefs.SetInt("unltotal", 1);
        }
        ((Behaviour)(object)dumVar).enabled = (false);
        viewchange = false;
        // A result or pause screen leaves timeScale at 0, and timeScale carries over into the
        // reloaded scene, so it is restored here.
        Time.timeScale = (float)1;
        w = Screen.width;
        h = Screen.height;
        TrailerParked = false;
        isPaused = false;
        ISComplete = false;
        isCrashed = false;
        timeOver = false;
        isParkingGear = true;
        ((Component)this).rigidbody.centerOfMass = new Vector3((float)0, -0.5f, (float)0);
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
        ((GUIStyle)CameraButtonStyle).normal.background = (Texture2D)Resources.Load("camera");
        ((GUIStyle)CameraButtonStyle).hover.background = (Texture2D)Resources.Load("camera");
        ((GUIStyle)CameraButtonStyle).active.background = (Texture2D)Resources.Load("camera");
        diconnectbodysounds = (AudioClip)Resources.Load("Glass_Break-jane_doe-958181291");
        enginstartsound = (AudioClip)Resources.Load("Cargo_truck_start");
        Idlesound = (AudioClip)Resources.Load("EngineIdle");
        LevelPausedTexture = (Texture2D)Resources.Load("pause-menu-frame");
        ((GUIStyle)RestartButtonStyle).normal.background = (Texture2D)Resources.Load("restart-btn-off");
        ((GUIStyle)RestartButtonStyle).hover.background = (Texture2D)Resources.Load("restart-btn-on");
        ((GUIStyle)RestartButtonStyle).active.background = (Texture2D)Resources.Load("restart-btn-on");
        ((GUIStyle)LevelsButtonStyle).normal.background = (Texture2D)Resources.Load("main-menu-btn-off");
        ((GUIStyle)LevelsButtonStyle).hover.background = (Texture2D)Resources.Load("main-menu-btn-on");
        ((GUIStyle)LevelsButtonStyle).active.background = (Texture2D)Resources.Load("main-menu-btn-on");
        ((GUIStyle)NextButtonStyle).normal.background = (Texture2D)Resources.Load("next-btn-off");
        ((GUIStyle)NextButtonStyle).hover.background = (Texture2D)Resources.Load("next-btn-on");
        ((GUIStyle)NextButtonStyle).active.background = (Texture2D)Resources.Load("next-btn-on");
        ((GUIStyle)PausedButtonStyle).normal.background = (Texture2D)Resources.Load("pause");
        ((GUIStyle)PausedButtonStyle).hover.background = (Texture2D)Resources.Load("pause");
        ((GUIStyle)PausedButtonStyle).active.background = (Texture2D)Resources.Load("pause");
        ((GUIStyle)ResumeButtonStyle).normal.background = (Texture2D)Resources.Load("resume-btn-off");
        ((GUIStyle)ResumeButtonStyle).hover.background = (Texture2D)Resources.Load("resume-btn-on");
        ((GUIStyle)ResumeButtonStyle).active.background = (Texture2D)Resources.Load("resume-btn-on");
        // Layout coordinates are written for an 800x480 design and scaled to the real screen. On a
        // 1280-wide screen, GetWidth(720) is 720/800 of 1280, which is 1152.
        btnForwardRect = new Rect((float)GetWidth((float)720), (float)GetHeight((float)335), (float)GetWidth((float)60), (float)GetHeight((float)139));
        btnForwardRect1 = new Rect((float)GetWidth((float)720), (float)GetHeight((float)350), (float)GetWidth((float)60), (float)GetHeight((float)125));
        btnBackwardRect = new Rect((float)GetWidth((float)180), (float)GetHeight((float)40), (float)GetWidth((float)150), (float)GetHeight((float)69));
        tglbtnParkingRect = new Rect((float)GetWidth((float)660), (float)GetHeight((float)180), (float)GetWidth((float)130), (float)GetHeight((float)130));
        btnBrakeRect=new Rect((float)GetWidth((float)550), (float)GetHeight((float)405), (float)GetWidth((float)150), (float)GetHeight((float)69));
        btnBrakeRect1=new Rect((float)GetWidth((float)550), (float)GetHeight((float)415), (float)GetWidth((float)150), (float)GetHeight((float)59));
        GroupRect = new Rect((float)0, (float)0, (float)GetWidth((float)800), (float)GetHeight((float)480));
        // Unlike the other rects, this one uses raw pixels and is not scaled.
        DialogBoxRect = new Rect((float)(Screen.width / 2 - 380), (float)(Screen.height / 2 - 250), (float)300, (float)300);
        CameraRect = new Rect((float)GetWidth((float)730), (float)GetHeight((float)10), (float)GetWidth((float)60), (float)GetHeight((float)59));
        pauseRect = new Rect((float)GetWidth((float)10), (float)GetHeight((float)10), (float)GetWidth((float)60), (float)GetHeight((float)59));
        CameraViewChanged = false;
        cameraCurrentView = CameraAnglestruck.Normal;
        ((GUIStyle)labels).normal.textColor = Color.black;
        ((GUIStyle)labels).fontSize = GetWidth((float)36);
        ((GUIStyle)labels).font = (Font)Resources.Load("28 Days Later_0");
        // This is null if the object has no ConfigurableJoint.
        myJoint = (ConfigurableJoint)this.GetComponent("ConfigurableJoint");
        sound = staticGameValues.sound;
        // Audio starts only when the static sound flag is exactly 1. Any other value leaves the
        // background and engine sources disabled.
        if (sound == 1)
        {
            ((Behaviour)audioSourceBg).enabled = (true);
            ((Component)this).audio.PlayOneShot(enginstartsound);
        }
        // The engine loop is enabled 1.9 s later, so it does not overlap the start clip.
        Invoke("delayForSound", 1.9f);
    }

    public virtual void delayForSound() {
        if (sound == 1)
        {
            ((Behaviour)audioSourceEngin).enabled = (true);
        }
    }

    public virtual void Update() {
        GameObject parkingarea = GameObject.Find("parkingarea");
        GameObject kayak = GameObject.Find("kipplader");
       int brkTorq;




            // brakeactive is set by playstate during OnGUI and cleared here, so the brake lights
            // stay on only while the brake button keeps being drawn as pressed.
            if (brakeactive) {
            brakelight1.active=true;
            brakelight2.active=true;
            brkTorq = ( 60);
            FrontLeftWheel.brakeTorque = (float)brkTorq;
					FrontRightWheel.brakeTorque = (float)brkTorq;
					BackLeftWheel.brakeTorque = (float)brkTorq;
					BackRightWheel.brakeTorque = (float)brkTorq;
                    brakeactive = false;
        }
                    else
                    {
                    brakelight1.active=false;
            brakelight2.active=false;
                        FrontLeftWheel.brakeTorque = ( 0);
						FrontRightWheel.brakeTorque = ( 0);
						BackLeftWheel.brakeTorque = ( 0);
					    BackRightWheel.brakeTorque = ( 0);
                    }

        


        // Escape pauses only from play. From a non-play state it resumes, but never once the level
        // is complete or crashed.
        if (Input.GetKeyDown(KeyCode.Escape)) {
            if (gmstate == gamestatetruck.play) {
                if (!ISComplete && !isCrashed){
                isPaused = true;
                ((Component)this).audio.Pause();
                // Saves the frozen countdown time. Resume adds startTime minus this value to
                // timeDuration: both count whole seconds plus one, so a pause costs no time.
                timer = startTime;
                ((Component)((Component)this).transform).rigidbody.Sleep();
                StartCoroutine(unityAD());
            }
            }
            else if (!ISComplete && !isCrashed) {
                    isPaused = false;
                    gmstate = gamestatetruck.play;
                    // Adds the countdown seconds passed while paused to timeDuration. It mirrors the
                    // Resume button in ShowDialog, so keep the two in step.
                    timeDuration += startTime - timer;
                    audioSourceEngin.mute=false;
                    audioSourceBg.mute=false;
                }
        }
        ((Component)this).rigidbody.drag = ((Component)this).rigidbody.velocity.magnitude / (float)250;
        // This is the average front-wheel rpm times the current ratio: 100 rpm at ratio 4 gives
        // 400. GearRatio must be non-empty and CurrentGear must be a valid index into it.
        EngineRPM = ((FrontLeftWheel.rpm + FrontRightWheel.rpm) / (float)2) * GearRatio[CurrentGear];
        ShiftGears();
        ((Component)this).audio.pitch = (Mathf.Abs(EngineRPM / MaxEngineRPM) + 1f);
        if (((Component)this).audio.pitch > 2f) {
            ((Component)this).audio.pitch = 2f;
        }
        // The level is complete once "kipplader" is within 0.8 units of "parkingarea" on both x
        // and z. The edges count as inside, and height is ignored. Both objects are found by name
        // every frame and must exist.
        if (!((float)kayak.transform.position.x > (float)parkingarea.transform.position.x + (float)0.8f) && !((float)kayak.transform.position.x < parkingarea.transform.position.x - (float)0.8f) && !((float)kayak.transform.position.z > (float)parkingarea.transform.position.z + (float)0.8f) && !((float)kayak.transform.position.z < parkingarea.transform.position.z - (float)0.8f)) {
            levelCompleted = true;
        }
        // Only the front wheels get drive. With torque 50, ratio 2 and simplevaue 1, each wheel
        // gets 25. A ratio of 0 would divide by zero.
        FrontLeftWheel.motorTorque = (EngineTorque / GearRatio[CurrentGear]) * simplevaue;
        FrontRightWheel.motorTorque = (EngineTorque / GearRatio[CurrentGear]) * simplevaue;
        // With xAxis between -1 and 1, the steer angle stays within ±7 degrees.
        FrontLeftWheel.steerAngle = 7 * xAxis;
        FrontRightWheel.steerAngle = 7 * xAxis;
        // A new blink coroutine starts on every frame the wheels are turned, so several can be
        // waiting at once.
        if (!((double)FrontLeftWheel.steerAngle >= 0)) {
            blinking();
        }
        else {
            leftturn.active = false;
        }
        if (!((double)FrontRightWheel.steerAngle <= 0)) {
            blinking1();
        }
        else {
            rightturn.active = false;
        }
        // These writes come after the brake block above, so every wheel ends each Update with
        // brakevaue as its brake torque.
        FrontLeftWheel.brakeTorque = brakevaue;
        FrontRightWheel.brakeTorque = brakevaue;
        BackLeftWheel.brakeTorque = brakevaue;
        BackRightWheel.brakeTorque = brakevaue;
        int touchCount = Input.touchCount;
        dumperTouchTracker tracker;
        // Clean runs on every tracker before this frame's touches are read. Trackers whose isDirty
        // is still false afterwards are ended below.
        foreach(object item in trackers){
        object o = item;
        if (!(o is dumperTouchTracker)) o = RuntimeServices.Coerce(o, typeof(dumperTouchTracker));
        tracker = (dumperTouchTracker)o;       
        tracker.Clean();
        
        }
        dumperTouchTracker tracker1;
        Touch touch;
        int i = 0;
        Touch[] touches = Input.touches;
        for (int length = ((Array)touches).Length; i < length; ++i) {

            // A Hashtable returns null for a missing key, and an ended finger's entry is null as
            // well. Either way a new tracker is started.
            object o1 = trackerLookup[(object)touches[i].fingerId];
                if (!(o1 is dumperTouchTracker)) o1 = RuntimeServices.Coerce(o1, typeof(dumperTouchTracker));
                tracker1 = (dumperTouchTracker)o1;

            
            if (tracker1 != null) {    
                tracker1.Update(touches[i]);
            }
            else
            {
                tracker1 = this.BeginTracking(touches[i]);
            }
        }
        // Trackers to end go into a separate list first, because removing from trackers while
        // enumerating it would throw.
        ArrayList arrayList = new ArrayList();
        dumperTouchTracker tracker2;
        foreach (object item2 in trackers) {
            object o2 = item2;
            if (!(o2 is dumperTouchTracker)) o2 = RuntimeServices.Coerce(o2, typeof(dumperTouchTracker));
            tracker2 = (dumperTouchTracker)o2;
            
            if (!tracker2.isDirty) {
                arrayList.Add((object)tracker2);
            }
        }
        dumperTouchTracker tracker3;
        foreach (object item3 in arrayList) {
            object o3 = item3;
            if (!(o3 is dumperTouchTracker)) o3 = RuntimeServices.Coerce(o3, typeof(dumperTouchTracker));
            tracker3 = (dumperTouchTracker)o3;
            
            this.EndTracking(tracker3);
        }
    }

    /// <summary>
    /// Any contact with a collider tagged exactly "trafic" counts as a crash. showgui then ends the
    /// run on its next pass.
    /// </summary>
    public virtual void OnCollisionEnter(Collision collision) {
        Collision collision1 = collision;
        int i = 0;
        ContactPoint[] contacts = collision1.contacts;
        for (int length = ((Array)contacts).Length; i < length; ++i) {
            ContactPoint ContactPoint = contacts[i];
            if (ContactPoint.otherCollider.tag.Equals("trafic")) {
                isCrashed = true;
            }
            if (ContactPoint.otherCollider.tag.Equals("trafic")) {
                isCrashed = true;
            }
        }
    }

    public virtual dumperTouchTracker BeginTracking(Touch touch) {
        dumperTouchTracker tracker;
        trackers.Add((object)(tracker = new dumperTouchTracker(touch)));
        trackerLookup[(object)touch.fingerId]=(object)tracker;
        return tracker;
    }

    public virtual void EndTracking(dumperTouchTracker tracker) {
        tracker.End();
        trackers.Remove((object)tracker);
        // The key is kept with a null value rather than removed. The lookup above treats null as
        // "not tracked".
        trackerLookup[(object)tracker.fingerId]=((object)(null));
    }

    /// <summary>
    /// OnGUI can run more than once per frame, once for each GUI event, so everything in showgui
    /// repeats within a frame.
    /// </summary>
    public virtual void OnGUI()
    {
        this.showgui();
        // Etimer holds the seconds left: a duration of 160 and a startTime of 41 give 119.
        this.Etimer = (int)(this.timeDuration - (double)this.startTime);
    }

    public virtual void showgui() {
        if (gmstate == gamestatetruck.play) {
            playstate();
            Time.timeScale = (float)1;
            object o = (object)(dumpertuchsteering)this.GetComponent(typeof(dumpertuchsteering));
            if (!(o is Behaviour)) o = RuntimeServices.Coerce(o, typeof(Behaviour));
            ((Behaviour)o).enabled = (true);
            timeCanvas.SetActive(true);
        }
        // This branch runs on every OnGUI pass while levelCompleted stays true, so the saves
        // repeat. Only the isDeathAds block runs once.
        if (levelCompleted && !isCrashed && !isPaused) {
            Time.timeScale = (float)0;
            ((Component)((Component)this).transform).rigidbody.Sleep();
            PlayerPrefs.SetInt(Application.loadedLevelName, score);
            // On build index 3 this writes key "LockedLevel4" with value 4.
            PlayerPrefs.SetInt(
    RuntimeServices.op_Addition("LockedLevel" , (object) (Application.loadedLevel + 1)), Application.loadedLevel + 1);
            
            // unltotal is only ever raised, to one past the current build index.
            if (PlayerPrefs.GetInt("unltotal") > Application.loadedLevel)
            {
            }
            else
            {
                PlayerPrefs.SetInt("unltotal", Application.loadedLevel + 1);
            }
            PlayerPrefs.Save();
            score = (int)(this.timeDuration - (float)this.startTime);
            object o = (object)(dumpertuchsteering)this.GetComponent(typeof(dumpertuchsteering));
            if (!(o is Behaviour)) o = RuntimeServices.Coerce(o, typeof(Behaviour));
            ((Behaviour)o).enabled = (false);
            timeCanvas.SetActive(false);
            gmstate = gamestatetruck.nonplay;
            if (isDeathAds) {
                // The unlock count advances only when the completed level is the newest unlocked
                // one. With selectedLevel 2 and unlockLevels 3, it becomes 4.
                int selectedLevel=PlayerPrefs.GetInt("selectedLevel");
                int unlockLevels=PlayerPrefs.GetInt("unlockLevels");
                if(selectedLevel+1==unlockLevels)
                PlayerPrefs.SetInt("unlockLevels",unlockLevels+1);
                ISComplete = true;
                StartCoroutine(unityAD());
                isDeathAds = false;
            }
            ShowDialog(Dialogstruck.Success);
            ((Component)this).audio.Pause();
        }
        else if (isCrashed && !isPaused && !levelCompleted) {
            ((Component)this).rigidbody.Sleep();
            Time.timeScale = (float)0;
            object o = (object)(dumpertuchsteering)this.GetComponent(typeof(dumpertuchsteering));
            if (!(o is Behaviour)) o = RuntimeServices.Coerce(o, typeof(Behaviour));
            ((Behaviour)o).enabled = (false);
            timeCanvas.SetActive(false);
            if (isDeathAds) {
                StartCoroutine(HazAppAD());
                isDeathAds = false;
            }
            gmstate = gamestatetruck.nonplay;
            ShowDialog(Dialogstruck.Crashed);
        }
        if (!isCrashed && !isPaused && !levelCompleted) {
            // Whole seconds since load plus one, truncated: 12.7 s gives 13. It stops advancing
            // while crashed, paused or complete, which freezes the countdown.
            startTime = (int)((double)Time.timeSinceLevelLoad + (double)1);
        }
        // Time runs out once startTime reaches timeDuration. With 160, that is at about 159 s of
        // unpaused play.
        if (startTime < timeDuration) {
            ((GUIStyle)labels).fontSize = TimerFormat.getFontSize(20);
            if (!ISComplete && !isPaused && !isCrashed) {
                timeTextUI.text = TimerFormat.FormatTime(this.Etimer);
            }
        }
        else {
            timeOver = true;
        }
        if (timeOver && !isCrashed) {
            ((Component)((Component)this).transform).rigidbody.Sleep();

            object o = (object)(dumpertuchsteering)this.GetComponent(typeof(dumpertuchsteering));
            if (!(o is Behaviour)) o = RuntimeServices.Coerce(o, typeof(Behaviour));
            ((Behaviour)o).enabled = (false);
            timeCanvas.SetActive(false);
            Time.timeScale = (float)0;
            gmstate = gamestatetruck.nonplay;
            if (isDeathAds) {

                StartCoroutine(HazAppAD() );
                isDeathAds = false;
            }

            ShowDialog(Dialogstruck.TimeOver);
            ((Component)this).audio.Pause();
        }
        // The pause screen is not shown once time is over or the truck has crashed, so those
        // screens take priority.
        if (isPaused && !timeOver && !isCrashed) {

           


            ((Component)((Component)this).transform).rigidbody.Sleep();
                        Time.timeScale = (float)0;
            object o = (object)(dumpertuchsteering)this.GetComponent(typeof(dumpertuchsteering));
            if (!(o is Behaviour)) o = RuntimeServices.Coerce(o, typeof(Behaviour));
            ((Behaviour)o).enabled = (false);
            timeCanvas.SetActive(false);

            gmstate = gamestatetruck.nonplay;
            ShowDialog(Dialogstruck.Paused);
            ((Component)this).audio.Pause();
        }
    }

    public virtual void switchstate() {
        viewchange = !viewchange;
    }

    public virtual void playstate() {
        if (((Component)this).audio.isPlaying == false) {
            ((Component)this).audio.Play();
        }
        if (ForwardButtonPressed) {
            GUI.DrawTexture(btnForwardRect1, (Texture)ForwardButtonActiveText);
        }
        else {
            GUI.DrawTexture(btnForwardRect, (Texture)ForwardButtonNormalText);
        }
        if (isParkingGear) {
            GUI.DrawTexture(tglbtnParkingRect, (Texture)ParkingToggleBtn);
        }
        else {
            GUI.DrawTexture(tglbtnParkingRect, (Texture)ReverseToggleBtn);
        }
        // The brake torque is also written here, during OnGUI. The RepeatButton's return value is
        // not used; it only draws the pressed look.
        if (BrakeButtonPressed) {
            brakeactive=true;
            

            int brkTorq = ( 60);
            FrontLeftWheel.brakeTorque = (float)brkTorq;
			FrontRightWheel.brakeTorque = (float)brkTorq;
			BackLeftWheel.brakeTorque = (float)brkTorq;
			BackRightWheel.brakeTorque = (float)brkTorq;
           

            GUI.RepeatButton(btnBrakeRect1, (Texture)BrakeButtonActiveText);
        }
        else {
            GUI.DrawTexture(btnBrakeRect, (Texture)BrakeButtonNormalText);
        }
        // Follows the same pause steps as Escape in Update. showgui then switches to the pause
        // screen because isPaused is set.
        if (GUI.Button(pauseRect, string.Empty, PausedButtonStyle)) {
            isPaused = true;
            ((Component)this).audio.Pause();
            timer = startTime;
            ((Component)((Component)this).transform).rigidbody.Sleep();
            StartCoroutine(unityAD());
        }
        GUI.skin = mainskin;

    }

    /// <summary>
    /// Called on every OnGUI pass while a screen is up. Immediate-mode buttons only respond on the
    /// passes that draw them.
    /// </summary>
    public virtual void ShowDialog(Dialogstruck dialog) {
        audioSourceEngin.mute = true;
        audioSourceBg.mute=true;
        if (dialog == Dialogstruck.Success) {
            GUI.BeginGroup(GroupRect);
            GUI.DrawTexture(new Rect((float)GetWidth((float)100), (float)GetHeight((float)90), (float)GetWidth((float)580), (float)GetHeight((float)334)), (Texture)TitleTexture);
            if (UnityEngine.GUI.Button(new Rect((float)GetWidth((float)330), (float)GetHeight((float)280), (float)GetWidth((float)130), (float)GetHeight((float)50)), string.Empty, LevelsButtonStyle)) {
                Application.LoadLevel("newmenu");
            }
            if (UnityEngine.GUI.Button(new Rect((float)GetWidth((float)170), (float)GetHeight((float)280), (float)GetWidth((float)130), (float)GetHeight((float)50)), string.Empty, RestartButtonStyle)) {
                Application.LoadLevel(Application.loadedLevelName);
            }
            // Loads the next build index, so the build must contain a scene after this one.
            // selectedLevel is advanced to match.
            if (UnityEngine.GUI.Button(new Rect((float)GetWidth((float)490), (float)GetHeight((float)280), (float)GetWidth((float)130), (float)GetHeight((float)50)), string.Empty, NextButtonStyle)) {
                PlayerPrefs.SetInt("selectedLevel",PlayerPrefs.GetInt("selectedLevel")+1);
                Application.LoadLevel(Application.loadedLevel + 1);
            }
            GUI.EndGroup();
        }
        else if (dialog == Dialogstruck.Crashed) {
            GUI.BeginGroup(GroupRect);
            GUI.DrawTexture(new Rect((float)GetWidth((float)100), (float)GetHeight((float)90), (float)GetWidth((float)580), (float)GetHeight((float)334)), (Texture)levelfailedtxture);
            if (UnityEngine.GUI.Button(new Rect((float)GetWidth((float)250), (float)GetHeight((float)280), (float)GetWidth((float)130), (float)GetHeight((float)50)), string.Empty, RestartButtonStyle)) {
                Application.LoadLevel(Application.loadedLevelName);
                // Static, so it is cleared as well. LoadLevel completes only at the end of the
                // frame, and Start resets it too.
                isCrashed = false;
            }
            if (UnityEngine.GUI.Button(new Rect((float)GetWidth((float)410), (float)GetHeight((float)280), (float)GetWidth((float)130), (float)GetHeight((float)50)), string.Empty, LevelsButtonStyle)) {
                 Application.LoadLevel("newmenu"); 
            }
            GUI.EndGroup();
        }
        else if (dialog == Dialogstruck.TimeOver) {
            GUI.BeginGroup(GroupRect);
            GUI.DrawTexture(new Rect((float)GetWidth((float)100), (float)GetHeight((float)90), (float)GetWidth((float)580), (float)GetHeight((float)334)), (Texture)levelfailedtxture);
           
            if (UnityEngine.GUI.Button(new Rect((float)GetWidth((float)260), (float)GetHeight((float)280), (float)GetWidth((float)130), (float)GetHeight((float)50)), string.Empty, RestartButtonStyle)) {
                Application.LoadLevel(Application.loadedLevelName);
            }
            if (UnityEngine.GUI.Button(new Rect((float)GetWidth((float)420), (float)GetHeight((float)280), (float)GetWidth((float)130), (float)GetHeight((float)50)), string.Empty, LevelsButtonStyle)) {
                Application.LoadLevel("newmenu");
            }
            GUI.EndGroup();

        }
        else if (dialog == Dialogstruck.Paused) {
            GUI.BeginGroup(GroupRect);
            GUI.DrawTexture(new Rect((float)GetWidth((float)100), (float)GetHeight((float)90), (float)GetWidth((float)580), (float)GetHeight((float)334)), (Texture)LevelPausedTexture);
           
            if (UnityEngine.GUI.Button(new Rect((float)GetWidth((float)490), (float)GetHeight((float)280), (float)GetWidth((float)130), (float)GetHeight((float)50)), string.Empty, ResumeButtonStyle)) {
                isPaused = false;
                gmstate = gamestatetruck.play;
                timeDuration += startTime - timer;
                audioSourceEngin.mute = false;
                audioSourceBg.mute = false;
            }

            if (UnityEngine.GUI.Button(new Rect((float)GetWidth((float)170), (float)GetHeight((float)280), (float)GetWidth((float)130), (float)GetHeight((float)50)), string.Empty, RestartButtonStyle)) {
                Application.LoadLevel(Application.loadedLevelName);
            }
            if (UnityEngine.GUI.Button(new Rect((float)GetWidth((float)330), (float)GetHeight((float)280), (float)GetWidth((float)130), (float)GetHeight((float)50)), string.Empty, LevelsButtonStyle)) {
                Application.LoadLevel("newmenu");
            }
            GUI.EndGroup();
        }

    }

    /// <summary>
    /// Cycles Normal, BackView, topview, steeringview, then back to Normal. The first two reset the
    /// child "Main Camera" to the truck's pose before offsetting it. The last two use relative
    /// Rotate and Translate on the previous view's pose, so the order of views matters.
    /// </summary>
    public virtual void setCameraView() {
        if (cameraCurrentView == CameraAnglestruck.Normal) {
            CameraViewChanged = true;
            cemratuch = true;
            ((Component)((Component)this).transform.FindChild("Main Camera")).transform.position = ((Component)this).transform.position;
            ((Component)((Component)this).transform.FindChild("Main Camera")).transform.rotation = ((Quaternion)Quaternion.identity);
            ((Component)((Component)this).transform.FindChild("Main Camera")).transform.rotation = ((Component)this).transform.rotation;
            ((Component)((Component)this).transform.FindChild("Main Camera")).transform.Rotate(new Vector3(26.1409f, 369.7499f, 2.52682f));
            ((Component)((Component)this).transform.FindChild("Main Camera")).transform.position = ((Component)((Component)this).transform.FindChild("Main Camera")).transform.position + ((Component)this).transform.forward * (float)-15 + ((Component)this).transform.up * (float)12;
            cameraCurrentView = CameraAnglestruck.BackView;
        }
        else if (cameraCurrentView == CameraAnglestruck.BackView) {
            cemratuch = false;
            ((Component)((Component)this).transform.FindChild("Main Camera")).transform.position = ((Component)this).transform.position;
            ((Component)((Component)this).transform.FindChild("Main Camera")).transform.rotation = ((Quaternion)Quaternion.identity);
            ((Component)((Component)this).transform.FindChild("Main Camera")).transform.rotation = ((Component)this).transform.rotation;
            ((Component)((Component)this).transform.FindChild("Main Camera")).transform.Rotate(new Vector3(13.1409f, 369.7499f, 1.52682f));
            ((Component)((Component)this).transform.FindChild("Main Camera")).transform.position = ((Component)((Component)this).transform.FindChild("Main Camera")).transform.position + ((Component)this).transform.forward * (float)-20 + ((Component)this).transform.up * (float)8;
            cameraCurrentView = CameraAnglestruck.topview;
        }
        else if (cameraCurrentView == CameraAnglestruck.topview) {
            cemratuch = false;
            ((Component)((Component)this).transform.FindChild("Main Camera")).transform.Rotate(new Vector3(-21.80141f, (float)0, (float)0));
            ((Component)((Component)this).transform.FindChild("Main Camera")).transform.Translate(new Vector3((float)0, (float)14, (float)8));
            ((Component)((Component)this).transform.FindChild("Main Camera")).transform.Rotate(new Vector3((float)70, (float)0, (float)0));
            cameraCurrentView = CameraAnglestruck.steeringview;
        }
        else if (cameraCurrentView == CameraAnglestruck.steeringview) {
            cemratuch = false;
            ((Component)((Component)this).transform.FindChild("Main Camera")).transform.Translate(new Vector3(-5.8f, (float)20, 20.08f));
            ((Component)((Component)this).transform.FindChild("Main Camera")).transform.Rotate(new Vector3(75.7f, 177.5075f, -4.945145E-06f));
            cameraCurrentView = CameraAnglestruck.Normal;
            CameraViewChanged = false;
            cameraCurrentView = CameraAnglestruck.Normal;
        }
    }

    /// <summary>
    /// The upshift check picks the lowest gear index whose ratio times the left front wheel rpm is
    /// below MaxEngineRPM. With rpm 100, Max 300 and ratios {4,2,1}, that is index 1. The downshift
    /// check searches from the top for a product above MinEngineRPM. If no gear qualifies, the gear
    /// is unchanged.
    /// </summary>
    public virtual void ShiftGears() {
        if (!((double)EngineRPM < (double)MaxEngineRPM)) {
            int newgear = CurrentGear;
            int index = 0;
            while (index < GearRatio.Length) {
                if ((double)(FrontLeftWheel.rpm * GearRatio[index]) < (double)MaxEngineRPM) {
                    newgear = index;
                    break;
                }
                ++index;
            }
            CurrentGear = newgear;
        }
        if (!((double)EngineRPM > (double)MinEngineRPM)) {
            int newgear = CurrentGear;
            int index = GearRatio.Length - 1;
            while (index >= 0) {
                if ((double)(FrontLeftWheel.rpm * GearRatio[index]) > (double)MinEngineRPM) {
                    newgear = index;
                    break;
                }
                --index;
            }
            CurrentGear = newgear;
        }
    }

    /// <summary>
    /// This scales from the 480-high design. Value 240 on a 720-high screen is 50 percent, giving
    /// 360.
    /// </summary>
    public virtual int GetHeight(float value) {
        float width = value * (float)100 / (float)480;
        return UnityBuiltins.parseInt(Screen.height * width / (float)100);
    }

    public virtual int GetWidth(float value) {
        float width = value * (float)100 / (float)800;
        return UnityBuiltins.parseInt(Screen.width * width / (float)100);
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

    public virtual IEnumerator lights() {
        if (leftturn.activeSelf) {
            yield return (object)new WaitForSeconds(0.4f);
            leftturn.active = (false);
        }
        else {
            yield return (object)new WaitForSeconds(0.4f);
            leftturn.active = (true);
        }
    }

    public virtual IEnumerator lights1() {
        if (rightturn.activeSelf) {
            yield return (object)new WaitForSeconds(0.5f);
            rightturn.active = (false);
        }
        else {
            yield return (object)new WaitForSeconds(0.5f);
            rightturn.active = (true);
        }
    }

    /// <summary>
    /// Yields 50 times, then logs only if the game is still paused or complete at that point.
    /// </summary>
    public virtual IEnumerator unityAD() {
        int counter = 50;
        while (true) {
            --counter;
            yield return (object)new WaitForSeconds((float)0);
            if (counter <= 0)
                break;
        }
        if (isPaused || ISComplete) {
            print(
    "unity ad");
        }
    }

    /// <summary>
    /// Yields 50 times, then logs with no further condition.
    /// </summary>
    public virtual IEnumerator HazAppAD() {
        int counter = 50;
        while (true) {
            --counter;
            yield return (object)new WaitForSeconds((float)0);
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
            yield return (object)new WaitForSeconds((float)0);
            if (counter <= 0)
                break;
        }
        print(
    "Admobe ad");
    }

    public virtual void Main() {
    }
}
