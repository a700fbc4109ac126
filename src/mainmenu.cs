using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class mainmenu : MonoBehaviour {

  public GameObject SettingsPanel;
  public GameObject QuitPanel;
  public GameObject PrivacyPanel;
  public GameObject soundOffBtn;
  public GameObject sounonbtn;
	public GameObject select;
	public GameObject select1;
		public GameObject loadingPanel;

	void Start () {
		StartCoroutine(StartLoading());

		#if UNITY_ANDROID
admob.Admob.Instance().initAdmob("YOUR_ADMOB_MENU_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
		admob.Admob.Instance().loadInterstitial();

		if(PlayerPrefs.GetInt("ADSUNLOCK") == 0 && admob.Admob.Instance().isInterstitialReady()){
					admob.Admob.Instance().showInterstitial();
					admob.Admob.Instance().loadInterstitial();
				}
if(PlayerPrefs.GetInt("ADSUNLOCK") ==0){
admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_LEFT, 0,"loading");
}

		#endif
	}

	// Update is called once per frame
  void Update () {
    if(PlayerPrefs.GetInt("Sound")== 0)
    {
      soundOffBtn.SetActive(true);
      sounonbtn.SetActive(false);
        GetComponent<AudioSource>().mute = false;
    }
    if(PlayerPrefs.GetInt("Sound")== 1)
    {
      soundOffBtn.SetActive(false);
      sounonbtn.SetActive(true);
        GetComponent<AudioSource>().mute = true;
    }
		if(PlayerPrefs.GetInt("privacybtn") == 1 )
	{
		PrivacyPanel.SetActive(false);
	}
	}
	IEnumerator StartLoading()
	{
		GetComponent<AudioSource>().enabled = false;
		loadingPanel.SetActive(true);
		yield return new WaitForSeconds(3f);
		loadingPanel.SetActive(false);
		GetComponent<AudioSource>().enabled = true;
		#if UNITY_ANDROID
		admob.Admob.Instance().removeBanner("loading");
		#endif
		yield return null;
	}

public void Play(){
	GetComponent<AudioSource>().enabled = false;
    loadingPanel.SetActive(true);
		StartCoroutine(LoadIT());
		if(PlayerPrefs.GetInt("ADSUNLOCK") == 0 && admob.Admob.Instance().isInterstitialReady()){
					admob.Admob.Instance().showInterstitial();
					admob.Admob.Instance().loadInterstitial();
				}
if(PlayerPrefs.GetInt("ADSUNLOCK") == 0){
		admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_LEFT, 0,"loading");

}
}
	IEnumerator LoadIT()
	{
		yield return new WaitForSeconds(3f);
		GetComponent<AudioSource>().enabled = true;
		admob.Admob.Instance().removeBanner("loading");
		Application.LoadLevel("LevelSelection1");
		yield return null;
}
//<<<<<<<<<<<========================================Settings>>>>>>>>>>>>>>>===========================

  public void OnSettings(){
    SettingsPanel.SetActive(true);
		admob.Admob.Instance().removeBanner("loading");
  }

	public void Rateus()
			{
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.bike.tracks");
			}
			public void moreGames()
					{
					Application.OpenURL("https://play.google.com/store/apps/developer?id=Example%20Games&hl=en");
					}

//<<<<<<<<<<<========================================Privacy Policy>>>>>>>>>>>>>>>===========================
public void OnPrivacy(){

      PrivacyPanel.SetActive(true);
		admob.Admob.Instance().removeBanner("loading");
}

//<<<<<<<<<<<========================================Quit FUNCTION>>>>>>>>>>>>>>>===========================
  public void OnQuit(){

    QuitPanel.SetActive(true);
		admob.Admob.Instance().removeBanner("loading");
  }
  public void SoundOn(){
    PlayerPrefs.SetInt("Sound", 0);
  }

  public void SoundOff(){
    PlayerPrefs.SetInt("Sound", 1);
  }
	public void tilt(){
    PlayerPrefs.SetInt("tilt", 1);
select.SetActive(true);
select1.SetActive(false);
}
public void arrows(){
  select.SetActive(false);
		select1.SetActive(true);
     PlayerPrefs.SetInt("tilt", 0);
}
// ===========================For Settings Panel Again On Home Panel =======================
public void Home()
{
	SettingsPanel.SetActive(false);
 #if UNITY_ANDROID
 if(PlayerPrefs.GetInt("ADSUNLOCK") == 0){
 admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_LEFT, 0,"loading");

}
 #endif
}
//============================For Quit panel ====================================================
public void QuitNo()
{
	QuitPanel.SetActive(false);
	#if UNITY_ANDROID
	if(PlayerPrefs.GetInt("ADSUNLOCK") ==0){
	admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_LEFT, 0,"loading");

	}
	#endif
}
public void QuitYes()
{
	Application.Quit();
      #if UNITY_ANDROID
      if(PlayerPrefs.GetInt("ADSUNLOCK") ==0){
      admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_LEFT, 0,"loading");

      }
      #endif
}
//========================== Privacy Policy Option Panel buttons ==========================
public void PrivacyNo()
{
	PrivacyPanel.SetActive(false);
	#if UNITY_ANDROID
	if(PlayerPrefs.GetInt("ADSUNLOCK") ==0){
	admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_LEFT, 0,"loading");

	}
	#endif
}
public void PrivacyYes()
{
	PrivacyPanel.SetActive(false);
	PlayerPrefs.SetInt("privacybtn", 1);
	#if UNITY_ANDROID
	if(PlayerPrefs.GetInt("ADSUNLOCK") ==0){
	admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_LEFT, 0,"loading");

	}
	#endif
}
public void PrivacyLink()
{
	Application.OpenURL("https://privacy.example/p/privacy-policy.html");
}
}
