using UnityEngine;

/// <summary>
/// The sound setting shared by the menus and levels. It is the PlayerPrefs key "mysoundon" that
/// MainMenuChanged and dumperscript keep, 1 (on) when nothing is stored.
/// </summary>
public static class staticGameValues {

	public static int sound
	{
		get { return PlayerPrefs.GetInt("mysoundon", 1); }
	}

	public static void soundChange(int value)
	{
		PlayerPrefs.SetInt("mysoundon", value);
		PlayerPrefs.Save();						// Save at once so the next launch finds it
	}
}
