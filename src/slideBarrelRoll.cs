using UnityEngine;

public class slideBarrelRoll : MonoBehaviour {

    public GameObject barrel1;
    public GameObject barrel2;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
/// <summary>
/// Barrel one appears at once, barrel two 2 seconds later; each entry schedules again.
/// </summary>
void OnTriggerEnter(Collider other)
    {
    Invoke("Barrel2", 2f);    
Barrel1();
    }
     void Barrel1()
    {
        barrel1.SetActive(true);
    }
    void Barrel2()
    {
        barrel2.SetActive(true);
    }
}
