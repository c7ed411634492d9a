using UnityEngine;
using System.Collections;

/// <summary>
/// Main menu controller. It shows the main, level-select, help, about and quit screens, drives one
/// preview camera per level, and stores the sound choice and unlock count in PlayerPrefs. Every
/// GameObject field must be assigned in the Inspector, or the first call that uses it throws.
/// </summary>
public class MainMenuChanged : MonoBehaviour {

	/// <summary>
	/// Static, so the value loaded in Awake can still be read after this scene unloads.
	/// </summary>
	public static int unlockLevels;					// How many levels that are unlocked
	public static int playingLevel;					// What level we are playing

	public GameObject soundOn;						// Img for sound on button
	public GameObject soundOff;						// Img for sound off button
	public GameObject pn1;							// Panel for "Quit?"
	public GameObject scr1;							// Screen for main menu
	public GameObject scr2;							// Screen for level items
	public GameObject scr3;							// Screen for level select
	public GameObject scr4;							// Screen for help
	public GameObject scr5;                         // Screen About/Credit      
	public GameObject btn1;							// Button level 1
	public GameObject btn2;							// Button level 2
	public GameObject btn3;							// Button level 3
	public GameObject btn4;							// Button level 4
	public GameObject btn5;                         // Button level 5
	public GameObject btn6;                         // Button level 6
	public GameObject btn2u;						// Locked level 2
	public GameObject btn3u;						// Locked level 3
	public GameObject btn4u;						// Locked level 4
	public GameObject btn5u;                        // Locked level 5
	public GameObject btn6u;                        // Locked level 6
	public GameObject back;							// Button to go back in main menu
	public GameObject btn1sel;						// Button level 1 selected
	public GameObject btn2sel;                      // Button level 2 selected
	public GameObject btn3sel;                      // Button level 3 selected
	public GameObject btn4sel;                      // Button level 4 selected
	public GameObject btn5sel;                      // Button level 5 selected
	public GameObject btn6sel;                      // Button level 6 selected
	public GameObject start1;						// Start level 1
	public GameObject start2;						// Start level 2
	public GameObject start3;						// Start level 3
	public GameObject start4;						// Start level 4
	public GameObject start5;                       // Start level 5
	public GameObject start6;                       // Start level 6
	public GameObject cam1;							// Cameraobject 1
	public GameObject cam2;							// Cameraobject 2
	public GameObject cam3;							// Cameraobject 3
	public GameObject cam4;							// Cameraobject 4
	public GameObject cam5;                         // Cameraobject 5
	public GameObject cam6;                         // Cameraobject 6
	public GameObject camd;							// Cameraobject default
	
	/// <summary>
	/// Starts at 1 so sound is on when no preference is stored yet. Start only acts on 0 or 1.
	/// </summary>
	private int mysound = 1;						// Mysound is used for if sound should be on or off
	private bool esc;								// Check if you pressed escape
	public GameObject textload;						// Textobject for load
	public AnimationState soundBtnChangeAnim;		// Animation rewound by backBtnLevelWindowClick

	void Awake()
	{
		// timeScale is global and survives scene loads, so a game left paused would otherwise
		// arrive here frozen.
		Time.timeScale=1;							// If time is paused make it start again
		
		
		// The first run writes 1, so level 1 counts as unlocked from the start.
		if (PlayerPrefs.HasKey("unlockLevels")) 	// If unlocklevels exits
		{
			unlockLevels = PlayerPrefs.GetInt("unlockLevels"); // Get how many levels that are unlocked
		}
		else
		{
			PlayerPrefs.SetInt("unlockLevels", 1); 	// Set how many levels that are unlocked
			unlockLevels = 1;
		}
		// When the key is missing, mysound keeps its initial 1 and the same value is stored. Later
		// GetInt reads on this key then return 1 rather than the default 0.
		if(PlayerPrefs.HasKey("mysoundon"))			// If mysoundon exits
		{
			mysound = PlayerPrefs.GetInt("mysoundon"); // Get mysound
			
		}
		else
		{
			PlayerPrefs.SetInt("mysoundon", 1); 	// Set mysound
		}
	}
	void Start () {
        //ads
        AdsManager.SharedObject().ShowBanner();

        esc = false;								// Set esc to false
		
		// A stored value other than 0 or 1 matches neither branch and leaves volume and icons as
		// the scene set them.
		if(mysound == 1)							// If mysound is on
		{
			AudioListener.volume = 1;				// Set volume to on
			soundOn.SetActive(true);				// Set soundOn img active
			soundOff.SetActive(false);				// Set soundOff img inactive
		}
		if(mysound == 0)							// If mysound is off
		{
			AudioListener.volume = 0;				// Set volume to off
			soundOff.SetActive(true);				// Set soundOff img active
			soundOn.SetActive(false);				// Set soundOn img inactive
		}
		// Writes to disk the defaults Awake may have set, so they persist even if the app is
		// killed before another save.
		PlayerPrefs.Save(); 						// Save changes
		
		scr1.SetActive(true);						// Set scr1 active
		scr2.SetActive(false);						// Set scr2 inactive
		// Level 1 is never lock-checked. It starts as the highlighted entry, matching the cam1
		// preview that playpress turns on.
		btn1.SetActive(true);						// Set btn1 active
		btn1sel.SetActive(true);					// Set btn1sel active
	}
	void Update () {
		// Escape walks back one step. The main menu opens the quit panel, the quit panel returns
		// to the main menu, and level select returns to the main menu with the default camera.
		// Other screens ignore it. The checks run in this order, so only the first active screen
		// in the list reacts.
		if(Input.GetKeyDown(KeyCode.Escape)) 		// If escape key is pressed
		{
			esc = true;								// Set esc true
			
			if(esc)
			{
				if(scr1.activeInHierarchy)			// If scr1 is active
				{
					// Audio is muted while the quit question shows, but only when the stored
					// setting is on. A stored 0 leaves volume at 0.
					if(PlayerPrefs.GetInt("mysoundon") == 0) // If mysound is off
					{}
					else							// If mysound is on
					{
						AudioListener.volume = 0;	// Set volume to off
					}
					scr1.SetActive(false);			// Set scr1 inactive
					pn1.SetActive(true);			// Set pn1 active
					esc = false;					// Set esc false
				}
				else if(pn1.activeInHierarchy)		// If pn1 is active
				{
					if(PlayerPrefs.GetInt("mysoundon") == 0) // If mysound is off
					{}
					else							// If mysound is on
					{
						// Restores the volume muted when the panel opened. With sound stored off,
						// volume stays 0.
						AudioListener.volume = 1;	// Set volume to on
					}
					scr1.SetActive(true);			// Set scr1 active
					pn1.SetActive(false);			// Set pn1 inactive
					esc = false;					// Set esc false
				}
				else if(scr3.activeInHierarchy)		// If scr3 is active
				{
					// Exactly one camera is active at a time. camd is the main-menu view and cam1
					// to cam6 are the level previews.
					camd.SetActive(true);			// Set camd active
					cam1.SetActive(false);			// Set cam1 inactive
					cam2.SetActive(false);			// Set cam2 inactive
					cam3.SetActive(false);			// Set cam3 inactive
					cam4.SetActive(false);			// Set cam4 inactive
					cam5.SetActive(false);          // Set cam5 inactive
					cam6.SetActive(false);          // Set cam6 inactive
					scr3.SetActive(false);			// Set scr3 inactive
					scr1.SetActive(true);			// Set scr1 active
					esc = false;					// Set esc false
				}
			}
		}				
	}
	/// <summary>
	/// The handlers level1 to level6 share one pattern. Each turns off every other camera,
	/// highlight, level button, start button and locked button, then turns on its own. A new
	/// level's objects must be added to every handler, or they stay visible when another level is
	/// picked.
	/// </summary>
	public void level1() // Level 1
	{
		camd.SetActive(false);						// Set camd inactive
		cam1.SetActive(true);						// Set cam1 active
		cam2.SetActive(false);						// Set cam2 inactive
		cam3.SetActive(false);						// Set cam3 inactive
		cam4.SetActive(false);						// Set cam4 inactive
		cam5.SetActive(false);                      // Set cam5 inactive
		cam6.SetActive(false);                      // Set cam6 inactive
		
		btn2sel.SetActive(false);					// Set btn2sel inactive
		btn3sel.SetActive(false);					// Set btn3sel inactive
		btn4sel.SetActive(false);					// Set btn4sel inactive
		btn5sel.SetActive(false);                   // Set btn5sel inactive
		btn6sel.SetActive(false);                   // Set btn6sel inactive
		
		btn2.SetActive(false);						// Set btn2 inactive
		btn3.SetActive(false);						// Set btn3 inactive
		btn4.SetActive(false);						// Set btn4 inactive
		btn5.SetActive(false);                      // Set btn5 inactive
		btn6.SetActive(false);                      // Set btn6 inactive
		
		btn2u.SetActive(false);						// Set btn2u inactive
		btn3u.SetActive(false);						// Set btn3u inactive
		btn4u.SetActive(false);						// Set btn4u inactive
		btn5u.SetActive(false);                     // Set btn5u inactive
		btn6u.SetActive(false);                     // Set btn6u inactive
		
		start2.SetActive(false);					// Set start2 inactive
		start3.SetActive(false);					// Set start3 inactive
		start4.SetActive(false);					// Set start4 inactive
		start5.SetActive(false);                    // Set start5 inactive
		start6.SetActive(false);                    // Set start6 inactive
		
		// Level 1 has no lock check and always gets its start button.
		btn1sel.SetActive(true);					// Set btn1sel active
		btn1.SetActive(true);						// Set btn1 active
		start1.SetActive(true);						// Set start1 active
	}
	public void level2() // Level 2
	{
		camd.SetActive(false);						// Set camd inactive
		cam1.SetActive(false);						// Set cam1 inactive
		cam2.SetActive(true);						// Set cam2 active
		cam3.SetActive(false);						// Set cam3 inactive
		cam4.SetActive(false);						// Set cam4 inactive
		cam5.SetActive(false);                      // Set cam5 inactive
		cam6.SetActive(false);                      // Set cam6 inactive
		
		btn1sel.SetActive(false);					// Set btn1sel inactive
		btn3sel.SetActive(false);					// Set btn3sel inactive
		btn4sel.SetActive(false);					// Set btn4sel inactive
		btn5sel.SetActive(false);                   // Set btn5sel inactive
		btn6sel.SetActive(false);                   // Set btn6sel inactive
		
		btn1.SetActive(false);						// Set btn1 inactive
		btn3.SetActive(false);						// Set btn3 inactive
		btn4.SetActive(false);						// Set btn4 inactive
		btn5.SetActive(false);                      // Set btn5 inactive
		btn6.SetActive(false);                      // Set btn6 inactive
		
		start1.SetActive(false);					// Set start1 inactive
		start3.SetActive(false);					// Set start3 inactive
		start4.SetActive(false);					// Set start4 inactive
		start5.SetActive(false);                    // Set start5 inactive
		start6.SetActive(false);                    // Set start6 inactive
		
		btn3u.SetActive(false);						// Set btn3u inactive
		btn4u.SetActive(false);						// Set btn4u inactive
		btn5u.SetActive(false);                     // Set btn5u inactive
		btn6u.SetActive(false);                     // Set btn6u inactive
		
		btn2sel.SetActive(true);					// Set btn2sel active
		// Lock rule: level N opens only when the stored "unltotal" value lies between N+1 and 9.
		// For level 2 that means 3 to 9. A missing key reads as 0 and shows btn2u instead.
		if(PlayerPrefs.GetInt("unltotal") == 3 || PlayerPrefs.GetInt("unltotal") == 4 || PlayerPrefs.GetInt("unltotal") == 5 || PlayerPrefs.GetInt("unltotal") == 6 || PlayerPrefs.GetInt("unltotal") == 7 || PlayerPrefs.GetInt("unltotal") == 8 || PlayerPrefs.GetInt("unltotal") == 9)
		{
			btn2.SetActive(true);					// Set btn2 active
			start2.SetActive(true);					// Set start2 active
		}
		else
		{
			start2.SetActive(false);				// Set start2 inactive
			btn2u.SetActive(true);					// Set btn2u active
			print(PlayerPrefs.GetInt("unltotal"));
		}
	}
	public void level3() // Level 3
	{
		camd.SetActive(false);						// Set camd inactive
		cam1.SetActive(false);						// Set cam1 inactive
		cam2.SetActive(false);						// Set cam2 inactive
		cam3.SetActive(true);						// Set cam3 active
		cam4.SetActive(false);						// Set cam4 inactive
		cam5.SetActive(false);                      // Set cam5 inactive
		cam6.SetActive(false);                      // Set cam6 inactive
		
		btn1sel.SetActive(false);					// Set btn1sel inactive
		btn2sel.SetActive(false);					// Set btn2sel inactive
		btn4sel.SetActive(false);					// Set btn4sel inactive
		btn5sel.SetActive(false);                   // Set btn5sel inactive
		btn6sel.SetActive(false);                   // Set btn6sel inactive
		
		btn1.SetActive(false);						// Set btn1 inactive
		btn2.SetActive(false);						// Set btn2 inactive
		btn4.SetActive(false);						// Set btn4 inactive
		btn5.SetActive(false);                      // Set btn5 inactive
		btn6.SetActive(false);                      // Set btn6 inactive
		
		start1.SetActive(false);					// Set start1 inactive
		start2.SetActive(false);					// Set start2 inactive
		start4.SetActive(false);					// Set start4 inactive
		start5.SetActive(false);                    // Set start5 inactive
		start6.SetActive(false);                    // Set start6 inactive
		
		btn2u.SetActive(false);						// Set btn2u inactive
		btn4u.SetActive(false);						// Set btn4u inactive
		btn5u.SetActive(false);                     // Set btn5u inactive
		btn6u.SetActive(false);                     // Set btn6u inactive
		
		btn3sel.SetActive(true);					// Set btn3sel active
		// Same rule with N = 3: "unltotal" of 4 to 9 opens it, and anything else shows btn3u.
		if(PlayerPrefs.GetInt("unltotal") == 4 || PlayerPrefs.GetInt("unltotal") == 5 || PlayerPrefs.GetInt("unltotal") == 6 || PlayerPrefs.GetInt("unltotal") == 7 || PlayerPrefs.GetInt("unltotal") == 8 || PlayerPrefs.GetInt("unltotal") == 9)
		{
			btn3.SetActive(true);					// Set btn3 active
			start3.SetActive(true);					// Set start3 active
		}
		else
		{
			start3.SetActive(false);				// Set start3 inactive
			btn3u.SetActive(true);					// Set btn3u active
		}
	}
	public void level4() // Level 4
	{
        camd.SetActive(false);                      // Set camd inactive
        cam1.SetActive(false);                      // Set cam1 inactive
		cam2.SetActive(false);						// Set cam2 inactive
		cam3.SetActive(false);						// Set cam3 inactive
		cam4.SetActive(true);						// Set cam4 active
        cam5.SetActive(false);                      // Set cam5 inactive
        cam6.SetActive(false);                      // Set cam6 inactive

        btn1sel.SetActive(false);					// Set btn1sel inactive
		btn2sel.SetActive(false);					// Set btn2sel inactive
		btn3sel.SetActive(false);					// Set btn3sel inactive
		btn5sel.SetActive(false);                   // Set btn5sel inactive
        btn6sel.SetActive(false);                   // Set btn6sel inactive
        
        btn1.SetActive(false);						// Set btn1 inactive
		btn2.SetActive(false);						// Set btn2 inactive
		btn3.SetActive(false);						// Set btn3 inactive
		btn5.SetActive(false);                      // Set btn5 inactive
        btn6.SetActive(false);                      // Set btn6 inactive

        start1.SetActive(false);					// Set start1 inactive
		start2.SetActive(false);					// Set start2 inactive
		start3.SetActive(false);                    // Set start3 inactive
        start5.SetActive(false);                    // Set start5 inactive
        start6.SetActive(false);                    // Set start6 inactive

        btn2u.SetActive(false);                     // Set btn2u inactive
		btn3u.SetActive(false);						// Set btn3u inactive
		btn5u.SetActive(false);                     // Set btn5u inactive
        btn6u.SetActive(false);                     // Set btn6u inactive
        
        btn4sel.SetActive(true);					// Set btn4sel active
		// Same rule with N = 4: "unltotal" must be 5 to 9.
		if(PlayerPrefs.GetInt("unltotal") == 5 || PlayerPrefs.GetInt("unltotal") == 6 || PlayerPrefs.GetInt("unltotal") == 7 || PlayerPrefs.GetInt("unltotal") == 8 || PlayerPrefs.GetInt("unltotal") == 9)
		{
			btn4.SetActive(true);					// Set btn4 active
			start4.SetActive(true);					// Set start4 active
		}
		else
		{
			start4.SetActive(false);				// Set start4 inactive
			btn4u.SetActive(true);					// Set btn4u active
		}
	}
    public void level5() // Level 5
    {
        camd.SetActive(false);                      // Set camd inactive
        cam1.SetActive(false);                      // Set cam1 inactive
        cam2.SetActive(false);                      // Set cam2 inactive
        cam3.SetActive(false);                      // Set cam3 inactive
        cam4.SetActive(false);                      // Set cam4 inactive
        cam5.SetActive(true);                       // Set cam5 active
        cam6.SetActive(false);                      // Set cam6 inactive

        btn1sel.SetActive(false);					// Set btn1sel inactive
        btn2sel.SetActive(false);					// Set btn2sel inactive
        btn3sel.SetActive(false);					// Set btn3sel inactive
        btn4sel.SetActive(false);                   // Set btn4sel inactive
        btn6sel.SetActive(false);                   // Set btn6sel inactive

        btn1.SetActive(false);						// Set btn1 inactive
        btn2.SetActive(false);						// Set btn2 inactive
        btn3.SetActive(false);						// Set btn3 inactive
        btn4.SetActive(false);                      // Set btn4 inactive
        btn6.SetActive(false);                      // Set btn6 inactive

        start1.SetActive(false);					// Set start1 inactive
        start2.SetActive(false);					// Set start2 inactive
        start3.SetActive(false);                    // Set start3 inactive
        start4.SetActive(false);                    // Set start4 inactive
        start6.SetActive(false);                    // Set start6 inactive

        btn2u.SetActive(false);                     // Set btn2u inactive
        btn3u.SetActive(false);						// Set btn3u inactive
        btn4u.SetActive(false);                     // Set btn4u inactive
        btn6u.SetActive(false);                     // Set btn6u inactive

        btn5sel.SetActive(true);					// Set btn5sel active
        // Same rule with N = 5: "unltotal" must be 6 to 9.
        if (PlayerPrefs.GetInt("unltotal") == 6 || PlayerPrefs.GetInt("unltotal") == 7 || PlayerPrefs.GetInt("unltotal") == 8 || PlayerPrefs.GetInt("unltotal") == 9)
        {
            btn5.SetActive(true);					// Set btn5 active
            start5.SetActive(true);					// Set start5 active
        }
        else
        {
            start5.SetActive(false);				// Set start5 inactive
            btn5u.SetActive(true);					// Set btn5u active
        }
    }
    public void level6() // Level 6
    {
        camd.SetActive(false);                      // Set camd inactive
        cam1.SetActive(false);                      // Set cam1 inactive
        cam2.SetActive(false);                      // Set cam2 inactive
        cam3.SetActive(false);                      // Set cam3 inactive
        cam4.SetActive(false);                      // Set cam4 inactive
        cam5.SetActive(false);                      // Set cam5 inactive
        cam6.SetActive(true);                       // Set cam6 active

        btn1sel.SetActive(false);					// Set btn1sel inactive
        btn2sel.SetActive(false);					// Set btn2sel inactive
        btn3sel.SetActive(false);					// Set btn3sel inactive
        btn4sel.SetActive(false);                   // Set btn4sel inactive
        btn5sel.SetActive(false);                   // Set btn5sel inactive

        btn1.SetActive(false);						// Set btn1 inactive
        btn2.SetActive(false);						// Set btn2 inactive
        btn3.SetActive(false);						// Set btn3 inactive
        btn4.SetActive(false);                      // Set btn4 inactive
        btn5.SetActive(false);                      // Set btn5 inactive

        start1.SetActive(false);					// Set start1 inactive
        start2.SetActive(false);					// Set start2 inactive
        start3.SetActive(false);                    // Set start3 inactive
        start4.SetActive(false);                    // Set start4 inactive
        start5.SetActive(false);                    // Set start5 inactive

        btn2u.SetActive(false);                     // Set btn2u inactive
        btn3u.SetActive(false);						// Set btn3u inactive
        btn4u.SetActive(false);                     // Set btn4u inactive
        btn5u.SetActive(false);                     // Set btn5u inactive

        btn6sel.SetActive(true);					// Set btn6sel active
        // Same rule with N = 6: "unltotal" must be 7 to 9, the narrowest range of the six.
        if (PlayerPrefs.GetInt("unltotal") == 7 || PlayerPrefs.GetInt("unltotal") == 8 || PlayerPrefs.GetInt("unltotal") == 9)
        {
            btn6.SetActive(true);					// Set btn6 active
            start6.SetActive(true);					// Set start6 active
        }
        else
        {
            start6.SetActive(false);				// Set start6 inactive
            btn6u.SetActive(true);					// Set btn6u active
        }
    }
    /// <summary>
    /// Each start handler loads build index N + 1, from level 1 loading index 2 up to level 6
    /// loading index 7. Index 1 is the scene selpress loads.
    /// </summary>
    public void level1press() // FFO 1 Quick
    {
        AdsManager.SharedObject().HideBanner(); 	// Hide ad

        // StartCoroutine runs Load up to its first yield at once, so the spinner is already
        // started when LoadLevel is called.
        StartCoroutine(Load());
        textload.SetActive(true);
		
		Application.LoadLevel(2);					// Level 2
	}
	public void level2press() // FFO 2 Easy
	{
        AdsManager.SharedObject().HideBanner(); 	// Hide ad

        StartCoroutine(Load());
        textload.SetActive(true);
		
		Application.LoadLevel(3);					// Level 3
	}
	public void level3press() // FFO 3 Middle
	{
        AdsManager.SharedObject().HideBanner();     // Hide ad
       
        StartCoroutine(Load());
        textload.SetActive(true);
		
		Application.LoadLevel(4);					// Level 4
	}
	public void level4press() // FFO 4 Hard
	{
        AdsManager.SharedObject().HideBanner();		// Hide ad

        StartCoroutine(Load());
        textload.SetActive(true);
		
		Application.LoadLevel(5);					// Level 5
	}
    public void level5press() // Fire Truck 1 Easy
    {
        AdsManager.SharedObject().HideBanner(); 	// Hide ad
        
        StartCoroutine(Load());
        textload.SetActive(true);
        
        Application.LoadLevel(6);                   // Level 6
    }
    public void level6press() // Fire Truck 2 Hard
    {
        AdsManager.SharedObject().HideBanner();     // Hide ad

        StartCoroutine(Load());
        textload.SetActive(true);                  
        
        Application.LoadLevel(7);                   // Level 7
    }
    public void playpress() // Start button from main menu
	{
        // Turning on cam1 matches btn1sel, which Start leaves highlighted, so the preview and the
        // highlighted level agree when level select opens.
        AdsManager.SharedObject().HideHeyzapInterstitial(); // Hide ad
        
        scr1.SetActive(false);						// Set scr1 inactive
        scr3.SetActive(true);						// Set scr3 active
        
        camd.SetActive(false);						// Set camd inactive
        cam1.SetActive(true);						// Set cam1 active
        cam2.SetActive(false);						// Set cam2 inactive
        cam3.SetActive(false);						// Set cam3 inactive
        cam4.SetActive(false);						// Set cam4 inactive
        cam5.SetActive(false);                      // Set cam5 inactive
        cam6.SetActive(false);                      // Set cam6 inactive
	}
	/// <summary>
	/// Each overlay hides back while it is open. The Close handler with the same number shows it
	/// again.
	/// </summary>
	public void nextpress1() // Next button pressed, how to play window
	{
		back.SetActive(false);						// Set back inactive
		scr2.SetActive(true);						// Set scr2 active 
	}
	public void nextpress2() // Next button pressed, about window
	{
        back.SetActive(false);						// Set back inactive
		scr4.SetActive(true);						// Set scr4 active
	}
    public void nextpress3() // Next button pressed, credits window
    {
        back.SetActive(false);					// Set back inactive
        scr5.SetActive(true);					// Set scr5 active
    }
    public void yespress() // Quit game
	{
		Application.Quit();
	}
	public void rightpress1() // Right button from game window
	{}
	public void rightpress2() // Right button from help window
	{}
	public void leftpress1() // Left button from game window
	{}
	public void leftpress2() // Left button from help window
	{}
	/// <summary>
	/// Restores volume only when the stored setting is on, undoing the mute applied when Escape
	/// opened the panel.
	/// </summary>
	public void nopress() // Quit esc button window, No
	{
		pn1.SetActive(false);						// Set pn1 inactive
		scr1.SetActive(true);						// Set scr1 active
		
		if(PlayerPrefs.GetInt("mysoundon") == 0) 	// If mysound is off
		{}
		else										// If mysound is on
		{
			AudioListener.volume = 1;				// Set volume to on
		}
		esc = !esc;									// Esc boolean
	}
	/// <summary>
	/// Same reset as Escape on level select: default camera on, all previews off.
	/// </summary>
	public void backpress() // Back button from game window
	{
		scr3.SetActive(false);						// Set scr3 inactive
		scr1.SetActive(true);						// Set scr1 active
		
		camd.SetActive(true);						// Set camd active
		cam1.SetActive(false);						// Set cam1 inactive
		cam2.SetActive(false);						// Set cam2 inactive
		cam3.SetActive(false);						// Set cam3 inactive
		cam4.SetActive(false);						// Set cam4 inactive
        cam5.SetActive(false);                      // Set cam5 inactive
        cam6.SetActive(false);                      // Set cam6 inactive
    }
    public void Close1() // Close button from game window
	{
		scr2.SetActive(false);						// Set scr2 inactive
		back.SetActive(true);						// Set back active
	}
	public void Close2() // Close button from help screen window
	{
		scr4.SetActive(false);						// Set scr4 inactive
		back.SetActive(true);						// Set back active
	}
    public void Close3() // Close button from credits window
    {
        scr5.SetActive(false);					// Set scr5 inactive
        back.SetActive(true);					// Set back active
    }
    public void selpress() // Let you select level
	{
		Application.LoadLevel(1);					// Level 1
	}
	public void fbpress() // Open Facebook page
	{
		Application.OpenURL("https://www.facebook.com/YOUR_PAGE_ID/");
	}
	public void morepress() // Open Google Play Store to see more games
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=YOUR_DEVELOPER_ID");
	}
    public void sharepress() // Open up share box
    {
        SocialNetworks.ShareURL("Firefighter Operation", "https://play.google.com/store/apps/details?id=YOUR_APP_ID");
    }

    public void ratepress() // Open up Review
	{
        Application.OpenURL("https://play.google.com/store/apps/details?id=YOUR_APP_ID");
	}
	/// <summary>
	/// Saved at once so Awake reads it on the next launch. AudioListener.volume is global and
	/// scales all audio.
	/// </summary>
	public void myfuncsoundon() // Turn sound on
	{
		soundOn.SetActive(true);					// Set soundOn active
		soundOff.SetActive(false);					// Set soundOff inactive
		
		AudioListener.volume = 1;					// Set volume to on
		
		PlayerPrefs.SetInt("mysoundon", 1); 		// Save changes
		PlayerPrefs.Save();							// Save changes
	}
	/// <summary>
	/// Storing 0 makes Start and the Escape handlers keep volume at 0.
	/// </summary>
	public void myfuncsoundoff() // Turn sound off
	{
		soundOff.SetActive(true);					// Set soundOff active
		soundOn.SetActive(false);					// Set soundOn inactive
		
		AudioListener.volume = 0;					// Set volume to off
		
		PlayerPrefs.SetInt("mysoundon", 0); 		// Save changes
		PlayerPrefs.Save(); 						// Save changes
    }
    public void backBtnLevelWindowClick() // Back button when you want to see how to play game
    {
        scr1.SetActive(true);						// Set scr1 active
        scr2.SetActive(false);						// Set scr2 inactive
        soundBtnChangeAnim.time = 0;
    }

    public void NoQuitDialogBtnClick() // No button when you quit the game
    {
        pn1.SetActive(false);                       // Set pn1 inactive
        if (staticGameValues.sound == 1)
        {
            // Needs an AudioListener and an AudioSource on this same GameObject. GetComponent
            // returns null otherwise and this line throws.
            GetComponent<AudioListener>().enabled = true;       // Player can hear the sound in the game
            GetComponent<AudioSource>().enabled = true;         // Player can hear the sound in the game
        }
    }

    /// <summary>
    /// Starts the device's large activity spinner for the scene change. Nothing here stops it, and
    /// the coroutine ends after one zero-length wait.
    /// </summary>
    IEnumerator Load() // Load screen
	{ 
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large); 
		Handheld.StartActivityIndicator(); 
		yield return new WaitForSeconds(0); 
	} 
}
