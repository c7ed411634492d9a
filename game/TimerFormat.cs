using UnityEngine;

/// <summary>
/// Text and font sizes for the level countdown.
/// </summary>
public static class TimerFormat {

	/// <summary>
	/// Two-digit minutes and seconds: 119 gives "01:59".
	/// </summary>
	public static string FormatTime(int seconds)
	{
		return string.Format("{0:00}:{1:00}", seconds / 60, seconds % 60);
	}

	/// <summary>
	/// Scales a font size from the 800-wide layout to the screen, truncated as GetWidth does: 20 on a
	/// 1600-wide screen gives 40.
	/// </summary>
	public static int getFontSize(int size)
	{
		float percent = size * 100f / 800f;
		return (int)(Screen.width * percent / 100f);
	}
}
