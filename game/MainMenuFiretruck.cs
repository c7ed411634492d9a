using UnityEngine;

/// <summary>
/// Menu that reads the sound setting from staticGameValues and sets level locks once in Start from
/// the stored "unltotal" value. It also pages a three-step view, img1 to img3, with right and left
/// buttons.
/// </summary>
public class MainMenuFiretruck : MonoBehaviour {
	
	public static int unlockLevels;					// How many levels that are unlocked
	public static int playingLevel;					// What level we are playing
	
	public GameObject soundOn;						// Img for sound on button
	public GameObject soundOff;						// Img for sound off button
	public GameObject pn1;							// Panel for "Quit?"
	public GameObject scr1;							// Screen for main menu
	public GameObject scr2;							// Screen for level items
	public GameObject scr3;							// Screen for level select
	public GameObject scr4;							// Screen for help
	public GameObject scr5;							// Screen for about
	public GameObject btn1;							// Button level 1
	public GameObject btn2;							// Button level 2
	public GameObject btn3;							// Button level 3
	public GameObject btn4;							// Button level 4
	public GameObject btn2u;						// Locked level 2
	public GameObject btn3u;						// Locked level 3
	public GameObject btn4u;						// Locked level 4
	public GameObject img1;							// Img for level 1
	public GameObject r1;							// Right button for level 1
	public GameObject img2;							// Img for level 2
	public GameObject r2;							// Right button for level 2
	public GameObject l1;							// Left button for level 1
	public GameObject img3;							// Img for level 3
	public GameObject l2;							// Left button for level 2
	public GameObject n1;							// Text object level 1
	public GameObject n2;							// Text object level 2
	public GameObject n3;							// Text object level 3
	public GameObject back;							// Button to go back in main menu
	public AnimationState soundBtnChangeAnim;		// Animation rewound by backBtnLevelWindowClick

	void Awake()
	{}
	void Start () {
		// Only the off state is applied. When sound is on, the icons keep the state the scene
		// gives them.
		if(staticGameValues.sound == 0) 			// If sound is off
		{
			soundOff.SetActive(true);				// Set soundOff active
			soundOn.SetActive(false);				// Set soundOn inactive
		}

		
		PlayerPrefs.Save(); 						// Save changes
		
		scr1.SetActive(true);						// Set scr1 active
		scr2.SetActive(false);						// Set scr2 inactive
		btn1.SetActive(true);						// Set btn1 active
		// Worked values: 2 opens level 2, and 3 opens levels 2 and 3. 4, 5 and 6 all open levels 2
		// to 4, the most this menu has. Any other value, including 0 for a missing key and
		// anything above 6, leaves the level buttons as placed in the scene, with only btn1 forced
		// on.
		if(PlayerPrefs.GetInt("unltotal") == 2)		// If unltotal == 2
		{
			btn1.SetActive(true);					// Set btn1 active
			btn2.SetActive(true);					// Set btn2 active
			btn2u.SetActive(false);					// Set btn2u inactive
		}
		else if(PlayerPrefs.GetInt("unltotal") == 3) // If unltotal == 3
		{
			btn1.SetActive(true);					// Set btn1 active
			btn2.SetActive(true);					// Set btn2 active
			btn3.SetActive(true);					// Set btn3 active
			btn2u.SetActive(false);					// Set btn2u inactive
			btn3u.SetActive(false);					// Set btn3u inactive
		}
		else if(PlayerPrefs.GetInt("unltotal") == 4) // If unltotal == 4
		{
			btn1.SetActive(true);					// Set btn1 active
			btn2.SetActive(true);					// Set btn2 active
			btn3.SetActive(true);					// Set btn3 active
			btn4.SetActive(true);					// Set btn4 active
			btn2u.SetActive(false);					// Set btn2u inactive
			btn3u.SetActive(false);					// Set btn3u inactive
			btn4u.SetActive(false);					// Set btn4u inactive
		}
        else if (PlayerPrefs.GetInt("unltotal") == 5) // If unltotal == 5
        {
            btn1.SetActive(true);					// Set btn1 active
            btn2.SetActive(true);					// Set btn2 active
            btn3.SetActive(true);					// Set btn3 active
            btn4.SetActive(true);					// Set btn4 active
            btn2u.SetActive(false);					// Set btn2u inactive
            btn3u.SetActive(false);					// Set btn3u inactive
            btn4u.SetActive(false);					// Set btn4u inactive
        }

        else if (PlayerPrefs.GetInt("unltotal") == 6) // If unltotal == 6
        {
            btn1.SetActive(true);					// Set btn1 active
            btn2.SetActive(true);					// Set btn2 active
            btn3.SetActive(true);					// Set btn3 active
            btn4.SetActive(true);					// Set btn4 active
            btn2u.SetActive(false);					// Set btn2u inactive
            btn3u.SetActive(false);					// Set btn3u inactive
            btn4u.SetActive(false);					// Set btn4u inactive
        }
    }
	void Update () {
		// Every Escape press opens the quit panel, whatever screen is showing. It does not toggle,
		// so the panel is closed through nopress.
		if(Input.GetKeyDown(KeyCode.Escape)) 		// If escape key is pressed
		{
			scr1.SetActive(false);					// Set scr1 inactive
			pn1.SetActive(true);					// Set pn1 active
		}				
	}
    /// <summary>
    /// The level buttons load build indices 1 to 6 directly, one per level.
    /// </summary>
    public void level1press() // FFO 1 Quick
    {
        Application.LoadLevel(1);	                // Level 1
    }
    public void level2press() // FFO 2 Easy
    {
        Application.LoadLevel(2);	                // Level 2
    }
    public void level3press() // FFO 3 Middle
    {
        Application.LoadLevel(3);	                // Level 3
    }
    public void level4press() // FFO 4 Hard
    {
        Application.LoadLevel(4);	                // Level 4
    }
    public void level5press() // Fire Truck 1 Easy
    {
        Application.LoadLevel(5);                   // Level 5
    }
    public void level6press() // Fire Truck 2 Hard
    {
        Application.LoadLevel(6);                   // Level 6
    }
    public void playpress() // Start button from main menu
	{
		scr1.SetActive(false);						// Set scr1 inactive
		scr3.SetActive(true);						// Set scr3 active
    }
	/// <summary>
	/// Opening an overlay hides back and page 1's text and right arrow so they cannot be pressed
	/// through it. Close1 puts the same page-1 controls back, so each nextpress must be paired with
	/// the Close of the same number.
	/// </summary>
	public void nextpress1() // Next button pressed, how to play window
	{
		back.SetActive(false);						// Set back inactive
		n1.SetActive(false);						// Set n1 inactive
		r1.SetActive(false);						// Set r1 inactive
		scr2.SetActive(true);						// Set scr2 active 
	}
	public void nextpress2() // Next button pressed, about window
	{
        back.SetActive(false);						// Set back inactive
		n2.SetActive(false);						// Set n2 inactive
		r2.SetActive(false);						// Set r2 inactive
		scr4.SetActive(true);						// Set scr4 active
		l1.SetActive(false);						// Set l1 inactive
	}
    public void nextpress3() // Next button pressed, about window
    {
        back.SetActive(false);					// Set back inactive
        n3.SetActive(false);					// Set n3 inactive
        l2.SetActive(false);					// Set l2 inactive
        scr5.SetActive(true);					// Set scr5 active
    }
    public void yespress() // Quit game
	{
		Application.Quit();
	}
	/// <summary>
	/// Page 1 to page 2. It shows both l1 and r2, since the middle page can go either way.
	/// </summary>
	public void rightpress1() // Right button from game window
	{
		img1.SetActive(false);						// Set img1 inactive
		r1.SetActive(false);						// Set r1 inactive 
		img2.SetActive(true);						// Set img2 active
		r2.SetActive(true);							// Set r2 active
		l1.SetActive(true);							// Set l1 active
		n1.SetActive(false);						// Set n1 inactive
		n2.SetActive(true);							// Set n2 active
	}
	/// <summary>
	/// Page 2 to page 3. Only l2 remains, because page 3 is the last.
	/// </summary>
	public void rightpress2() // Right button from help window
	{
		img2.SetActive(false);						// Set img2 inactive
		r2.SetActive(false);						// Set r2 inactive
		l1.SetActive(false);						// Set l1 inactive
		img3.SetActive(true);						// Set img3 active
		l2.SetActive(true);							// Set l2 active
		n2.SetActive(false);						// Set n2 inactive
		n3.SetActive(true);							// Set n3 active
	}
	/// <summary>
	/// Page 2 back to page 1, where only the right arrow applies.
	/// </summary>
	public void leftpress1() // Left button from game window
	{
		img2.SetActive(false);						// Set img2 inactive
		r2.SetActive(false);						// Set r2 inactive
		r1.SetActive(true);							// Set r1 active
		img1.SetActive(true);						// Set img1 active
		l1.SetActive(false);						// Set l1 inactive
		n2.SetActive(false);						// Set n2 inactive 
		n1.SetActive(true);							// Set n1 active
	}
	/// <summary>
	/// Page 3 back to page 2, restoring both arrows.
	/// </summary>
	public void leftpress2() // Left button from help window
	{
		img3.SetActive(false);						// Set img3 inactive
		l2.SetActive(false);						// Set l2 inactive
		r2.SetActive(true);							// Set r2 active
		img2.SetActive(true);						// Set img2 active
		l1.SetActive(true);							// Set l1 active
		n3.SetActive(false);						// Set n3 inactive 
		n2.SetActive(true);							// Set n2 active
	}
	public void nopress() // Quit esc button window, No
	{
		pn1.SetActive(false);						// Set pn1 inactive
		scr1.SetActive(true);						// Set scr1 active
	}
	public void backpress() // Back button from game window
	{
		scr3.SetActive(false);						// Set scr3 inactive
		scr1.SetActive(true);						// Set scr1 active
	}
    public void Close1() // Close button from game window
	{
		scr2.SetActive(false);						// Set scr2 inactive
		back.SetActive(true);						// Set back active
		n1.SetActive(true);							// Set n1 active
		r1.SetActive(true);							// Set r1 active
	}
	public void Close2() // Close button from help screen window
	{
		scr4.SetActive(false);						// Set scr4 inactive
		back.SetActive(true);						// Set back active
		n2.SetActive(true);							// Set n2 active
		r2.SetActive(true);							// Set r2 active
		l1.SetActive(true);							// Set l1 active
	}
    public void Close3() // Close button from credits window
    {
        scr5.SetActive(false);					// Set scr5 inactive
        back.SetActive(true);					// Set back active
        n3.SetActive(true);						// Set n3 active
        l2.SetActive(true);						// Set l2 active
    }
    public void selpress() // Let you select leverl
	{
		Application.LoadLevel(1);					// Level 1
	}
	/// <summary>
	/// Stores 0 and disables this object's AudioListener and AudioSource. Both components must sit
	/// on this GameObject, since GetComponent returns null otherwise.
	/// </summary>
	public void soundOnBtnMenuWindowClick() // Button to turn sound off when you pressed in menu window
	{
		soundOff.SetActive(true);					// Set soundOff active
		soundOn.SetActive(false);					// Set soundOn inactive
		staticGameValues.soundChange(0);			// Sound setting 0 -> sound off
		
		GetComponent<AudioListener>().enabled = false;	// Player cant hear sounds from the game
		GetComponent<AudioSource>().enabled = false;
	}
	public void soundOffBtnMenuWindowClick() // Button to turn sound on when you pressed in menu window
	{
		soundOn.SetActive(true);					// Set soundOn active
		soundOff.SetActive(false);					// Set soundOff inactive
		staticGameValues.soundChange(1);			// Sound setting 1 -> sound on

		GetComponent<AudioListener>().enabled = true;	// Player can hear the sounds in the game
		GetComponent<AudioSource>().enabled = true;		// Player can hear the sounds in the game
	}
    public void backBtnLevelWindowClick() // Back button when you want to see how to play game
    {
        scr1.SetActive(true);						// Set scr1 active
        scr2.SetActive(false);						// Set scr2 inactive
        soundBtnChangeAnim.time = 0;				// Time for movie
	}
	
	public void NoQuitDialogBtnClick() // No button when you quit the game
	{
		pn1.SetActive(false);						// Set pn1 inactive
		// Audio is re-enabled only for a stored setting of 1. Otherwise the components stay
		// disabled.
		if (staticGameValues.sound == 1)			// Check if sound is on
		{
			GetComponent<AudioListener>().enabled = true; 	// Player can hear the sound in the game
			GetComponent<AudioSource>().enabled = true;		// Player can hear the sound in the game
		}
	}
}
