using UnityEngine;

/// <summary>
/// Turns the fingers on the screen into the driving inputs of the level controller on this same
/// GameObject (dumperscript, Truck or firetruck). The controller enables it only during play.
/// </summary>
public class dumpertuchsteering : MonoBehaviour {

	void Update()
	{
		if (GetComponent<dumperscript>() != null)
			Steer(ref dumperscript.ForwardButtonPressed, ref dumperscript.BrakeButtonPressed, ref dumperscript.isParkingGear, ref dumperscript.simplevaue, ref dumperscript.brakevaue, ref dumperscript.xAxis, dumperscript.btnForwardRect, dumperscript.btnBrakeRect, dumperscript.tglbtnParkingRect);
		else if (GetComponent<Truck>() != null)
			Steer(ref Truck.ForwardButtonPressed, ref Truck.BrakeButtonPressed, ref Truck.isParkingGear, ref Truck.simplevaue, ref Truck.brakevaue, ref Truck.xAxis, Truck.btnForwardRect, Truck.btnBrakeRect, Truck.tglbtnParkingRect);
		else if (GetComponent<firetruck>() != null)
			Steer(ref firetruck.ForwardButtonPressed, ref firetruck.BrakeButtonPressed, ref firetruck.isParkingGear, ref firetruck.simplevaue, ref firetruck.brakevaue, ref firetruck.xAxis, firetruck.btnForwardRect, firetruck.btnBrakeRect, firetruck.tglbtnParkingRect);
	}

	/// <summary>
	/// Hit-tests each touch against the controller's rects in GUI coordinates (y from the top). The
	/// gear flips once per touch, when it begins; a finger on the left half outside the buttons
	/// steers, -1 at the left edge to 1 at the middle.
	/// </summary>
	void Steer(ref bool forward, ref bool brake, ref bool parkingGear, ref float simple, ref float brakeValue, ref float x, Rect forwardRect, Rect brakeRect, Rect gearRect)
	{
		forward = false;
		brake = false;
		x = 0;
		foreach (Touch touch in Input.touches)
		{
			Vector2 point = new Vector2(touch.position.x, Screen.height - touch.position.y);
			if (forwardRect.Contains(point))
				forward = true;
			else if (brakeRect.Contains(point))
				brake = true;
			else if (gearRect.Contains(point))
			{
				if (touch.phase == TouchPhase.Began)
					parkingGear = !parkingGear;
			}
			else if (point.x < Screen.width / 2f)
				x = Mathf.Clamp((point.x - Screen.width / 4f) / (Screen.width / 4f), -1, 1);
		}
		simple = forward ? (parkingGear ? 1 : -1) : 0;
		brakeValue = brake ? 60 : 0;				// The brake torque the controllers use
	}
}
