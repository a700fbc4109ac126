/*
 * Turns the circle 20 degrees per second after any collision; the static flag is shared by all
 * instances.
 */
using UnityEngine;

public class circlemoving : MonoBehaviour {
	public GameObject circle;
	public static bool circlemove;

	void Start () {
		circlemove = false;
	}
	
	// Update is called once per frame
	void Update () {
		if(circlemove == true)
			{
				circle.transform.Rotate(Vector3.back * 20 * Time.deltaTime);
			}
		
	}
	void OnCollisionEnter(Collision other)
	{
		circlemove = true;
	}
}
