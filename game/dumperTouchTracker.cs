using UnityEngine;

/// <summary>
/// One finger's record for the controllers' touch loops. Each frame they Clean every tracker, Update
/// the ones whose finger is still down, and End those left clean.
/// </summary>
public class dumperTouchTracker {

	public int fingerId;							// Finger this tracker follows
	public bool isDirty;							// Finger seen since the last Clean

	public dumperTouchTracker(Touch touch)
	{
		fingerId = touch.fingerId;
		isDirty = true;
	}
	public void Update(Touch touch)
	{
		isDirty = true;
	}
	public void Clean()
	{
		isDirty = false;
	}
	public void End()
	{
		isDirty = false;
	}
}
