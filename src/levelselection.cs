using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class levelselection : MonoBehaviour {

 public GameObject lock2;
  public GameObject lock3;
  public GameObject lock4;
          public GameObject lock5;
          public GameObject lock6;
          public GameObject lock7;
          public GameObject lock8;
          public GameObject lock9;
          public GameObject lock10;
         public GameObject loadingPanel;
          public GameObject lock11;
          public GameObject lock12;
          public GameObject lock13;
          public GameObject lock14;
          public GameObject lock15;
          public GameObject lock16;
          public GameObject lock17;
          public GameObject lock18;
          public GameObject lock19;
          public GameObject lock20;

          public GameObject BikeSelectionPanel;
    public GameObject levelPanel;

    // Use this for initialization
    void Start () {
		if(PlayerPrefs.GetInt("Sound")== 0)
      {
        GetComponent<AudioSource>().mute = false;
      }
      if(PlayerPrefs.GetInt("Sound")== 1)
      {
        GetComponent<AudioSource>().mute = true;
      }
      if (PlayerPrefs.GetInt("level2") ==1)
                 {
                     lock2.SetActive(false);
                 }
                 if (PlayerPrefs.GetInt("level3") == 1)
                 {
                     lock3.SetActive(false);
                 }
                 if (PlayerPrefs.GetInt("level4") == 1)
                 {
                     lock4.SetActive(false);
                 }
                if (PlayerPrefs.GetInt("level5") == 1)
                 {
                     lock5.SetActive(false);
                 }
                 if (PlayerPrefs.GetInt("level6") == 1)
                 {
                     lock6.SetActive(false);
                 }
                 if (PlayerPrefs.GetInt("level7") == 1)
                 {
                     lock7.SetActive(false);
                 }
                if (PlayerPrefs.GetInt("level8") == 1)
                 {
                     lock8.SetActive(false);
                 }
                 if (PlayerPrefs.GetInt("level9") == 1)
                 {
                     lock9.SetActive(false);
                 }
                 if (PlayerPrefs.GetInt("level10") == 1)
                 {
                     lock10.SetActive(false);
                 }
                 if (PlayerPrefs.GetInt("level11") == 1)
                 {
                     lock11.SetActive(false);
                 }
                 if (PlayerPrefs.GetInt("level12") == 1)
                 {
                     lock12.SetActive(false);
                 }
                 if (PlayerPrefs.GetInt("level13") == 1)
                 {
                     lock13.SetActive(false);
                 }
                if (PlayerPrefs.GetInt("level14") == 1)
                 {
                     lock14.SetActive(false);
                 }
                 if (PlayerPrefs.GetInt("level15") == 1)
                 {
                     lock15.SetActive(false);
                 }
                 if (PlayerPrefs.GetInt("level16") == 1)
                 {
                     lock16.SetActive(false);
                 }
                 if (PlayerPrefs.GetInt("level17") == 1)
                 {
                     lock17.SetActive(false);
                 }
                if (PlayerPrefs.GetInt("level18") == 1)
                 {
                     lock18.SetActive(false);
                 }
                 if (PlayerPrefs.GetInt("level19") == 1)
                 {
                     lock19.SetActive(false);
                 }
                 if (PlayerPrefs.GetInt("level20") == 1)
                 {
                     lock20.SetActive(false);
                 }

	#if UNITY_ANDROID
admob.Admob.Instance().initAdmob("YOUR_ADMOB_LEVELS_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
		admob.Admob.Instance().loadInterstitial();

		#endif
    }

    // Update is called once per frame
    void Update () {

    }

    public void Levelnum( int lvlno)
    {
      PlayerPrefs.SetInt("levelSelected", lvlno);


      loadingPanel.SetActive(true);
      StartCoroutine(playit());

		  if(PlayerPrefs.GetInt("ADSUNLOCK") == 0 &&  admob.Admob.Instance().isInterstitialReady()){
        admob.Admob.Instance().loadInterstitial();
        admob.Admob.Instance().showInterstitial();
			}
if(PlayerPrefs.GetInt("ADSUNLOCK") ==0){
admob.Admob.Instance().showBannerRelative(new admob.AdSize(468, 60), admob.AdPosition.BOTTOM_CENTER, 0, "levelloading");

}
      
    }

    IEnumerator playit()
    {
        yield return new WaitForSeconds(3f);
      Application.LoadLevel("GamePlay");
		  admob.Admob.Instance().removeBanner("levelloading");
        yield return null;
    }

    public void home()
    {
        Application.LoadLevel("MainMenu");
    }
    public void back()
    {
        BikeSelectionPanel.SetActive(true);
        levelPanel.SetActive(false);

    }
}
