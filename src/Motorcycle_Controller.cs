using UnityEngine;

/// <summary>
/// Rides the bike it sits on. GuiManager's touch handlers set the public flags; with PlayerPrefs
/// tilt 1 the phone's tilt sets right, left and leftORright instead.
/// </summary>
public class Motorcycle_Controller : MonoBehaviour {
	public Rigidbody frontWheel, rearWheel;
	public Transform body;
	public bool accelerate, brake, right, left, leftORright;
	public float speed = 20, wheelRadius = 0.5f, leanSpeed = 60, tiltDeadZone = 0.2f;

	void Update () {
		if (PlayerPrefs.GetInt ("tilt") == 1)
		{
			right = Input.acceleration.x > tiltDeadZone;
			left = Input.acceleration.x < -tiltDeadZone;
			leftORright = right || left;
		}
		// The rider leans back for left and forward for right, once the countdown allows it.
		if (leftORright && levelManager.leftRight)
		{
			if (left)
			{
				body.Rotate (Vector3.forward * leanSpeed * Time.deltaTime);
			}
			if (right)
			{
				body.Rotate (Vector3.back * leanSpeed * Time.deltaTime);
			}
		}
		// The wheels stay kinematic until the countdown ends (GuiManager.BikeNotReady).
		if (rearWheel.isKinematic)
		{
			return;
		}
		if (accelerate)
		{
			rearWheel.angularVelocity = new Vector3 (0, 0, -speed);
		}
		if (brake)
		{
			rearWheel.angularVelocity = Vector3.zero;
			frontWheel.angularVelocity = Vector3.zero;
		}
		// The rear wheel rolls the bike forward.
		transform.position += Vector3.right * (-rearWheel.angularVelocity.z * wheelRadius * Time.deltaTime);
	}
}
