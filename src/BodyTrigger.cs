using UnityEngine;

/// <summary>
/// Sits on the rider's body: the finish line completes the stage, a checkpoint is remembered for
/// GuiManager.Reset, and anything else (the ground) fails the run.
/// </summary>
public class BodyTrigger : MonoBehaviour {
	public static bool finish;
	Vector3 checkPoint;

	void Start () {
		finish = false;
	}

	void Update () {
		if (GuiManager.resetBool)
		{
			GuiManager.resetBool = false;
			transform.parent.position = checkPoint;
		}
	}
	void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Finish")
		{
			finish = true;
			levelManager.score = true;
			patakhaScript.finished = true;
			GuiManager.CompleteBool = true;
		}
		else if (other.tag == "Respawn")
		{
			GuiManager.checkPointBool = true;
			checkPoint = other.transform.position;
		}
		else if (!finish)
		{
			GuiManager.failBool = true;
		}
	}
}
