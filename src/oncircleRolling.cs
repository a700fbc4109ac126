using UnityEngine;

public class oncircleRolling : MonoBehaviour {

public GameObject OnCircle;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
     /// <summary>
     /// Any collision, from any collider, shows OnCircle; repeat hits change nothing.
     /// </summary>
     void OnCollisionEnter(Collision col)
    {
        OnCircle.SetActive(true);
    }
}
