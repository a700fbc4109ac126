using UnityEngine;

public class slider : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    void OnCollisionEnter(Collision col)
    {
        // Animation starts on first collision; nothing here stops it again.
        this.GetComponent<Animator>().enabled = true;
    }
}
