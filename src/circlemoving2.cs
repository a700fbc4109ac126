/*
 * Turns the circle 20 degrees per second after a collision on this object, using its own static
 * flag shared by every instance.
 */
using UnityEngine;

public class circlemoving2 : MonoBehaviour {
	public GameObject circle;
	public static bool circlemove;

	void Start () {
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
