/*
 * Plays a staged sequence once the static finished flag turns true: each frame while it stays
 * true, the first group of two Shurli and two Anaar objects is switched on, five later groups are
 * scheduled between 0.2 and 2 seconds, and the attached AudioSource is enabled.
 */
using UnityEngine;

using UnityEngine.UI;
public class patakhaScript : MonoBehaviour {

  public GameObject Shurli1 , Shurli2 , Shurli3 ,   Shurli4 , Shurli5 , Shurli6,
                    Shurli7 , Shurli8 ,Shurli9, Shurli10 ,Shurli11, Shurli12;
  public GameObject Anaar1 , Anaar2 , Anaar3 ,   Anaar4 , Anaar5 , Anaar6,
                    Anaar7 , Anaar8 ,Anaar9, Anaar10 ,Anaar11, Anaar12;
        /// <summary>
        /// Static, so it is shared by every instance and must be set from another script; Start
        /// here only resets it to false.
        /// </summary>
        public static bool finished ;
	// Use this for initialization
	void Start () {
        finished = false;
	}
	
	// Update is called once per frame
	void Update () {
    if(finished == true)
    {patakha1st();
      // Invoke finds methods by name string, so renaming any patakha stage method breaks its call
      // without a compile error.
      Invoke("patakha2nd", 0.2f);
      Invoke("patakha3rd", 0.6f);
      Invoke("patakha4th", 1f);

      Invoke("patakha5th", 1.4f);
      Invoke("patakha6th", 2f);
      GetComponent<AudioSource>().enabled = true;


}
    }
 void patakha1st()
    {

      Shurli1.SetActive(true);
        Shurli2.SetActive(true);

      Anaar1.SetActive(true);
        Anaar2.SetActive(true);
    }

    void patakha2nd()
    {
      Shurli3.SetActive(true);
        Shurli4.SetActive(true);

      Anaar3.SetActive(true);
        Anaar4.SetActive(true);
    }

    void patakha3rd()
    {
      Shurli5.SetActive(true);
        Shurli6.SetActive(true);

      Anaar5.SetActive(true);
        Anaar6.SetActive(true);
    }
    void patakha4th()
    {
      Shurli7.SetActive(true);
        Shurli8.SetActive(true);

      Anaar7.SetActive(true);
        Anaar8.SetActive(true);
    }

    void patakha5th()
    {
      Shurli9.SetActive(true);
        Shurli10.SetActive(true);

      Anaar9.SetActive(true);
        Anaar10.SetActive(true);
    }

    void patakha6th()
    {
      Shurli11.SetActive(true);
        Shurli12.SetActive(true);

      Anaar11.SetActive(true);
        Anaar12.SetActive(true);
    }
}
