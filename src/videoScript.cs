/*
 * Handles a rewarded-video button: VideoForcash sets the Video_Options pref to 1, then shows an
 * AdMob rewarded video if one is ready, otherwise a Unity Ads rewardedVideo placement, adding 300
 * to the Score pref when it shows one. The AdMob onRewarded event and a Finished Unity Ads result
 * each add 300 to Score when Video_Options is 1. Start loads the first AdMob video and subscribes
 * the handler that OnDestroy removes.
 */
using UnityEngine;
using UnityEngine.Advertisements;
public class videoScript : MonoBehaviour {
  public static bool adbool;
	// Use this for initialization
	void Start () {
    adbool = false;
		admob.Admob.Instance().loadRewardedVideo("YOUR_ADMOB_REWARDED_ID");
    admob.Admob.Instance().rewardedVideoEventHandler += onRewardedVideoEvent;
    Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");
	}

	// Update is called once per frame
	void Update () {
	}
	// The plug-in outlives the scene, so a handler left behind would pay each reward again.
	void OnDestroy () {
    admob.Admob.Instance().rewardedVideoEventHandler -= onRewardedVideoEvent;
	}
    public void VideoForcash()
    {
     PlayerPrefs.SetInt("Video_Options", 1);
     adbool = true;

       if(adbool == true)
          {
             // AdMob is tried first and Unity Ads only when no AdMob video is ready; if neither is
             // ready nothing is shown or awarded, though Video_Options is still 1.
             if ( admob.Admob.Instance().isRewardedVideoReady()) {
               admob.Admob.Instance().showRewardedVideo();
              PlayerPrefs.SetInt("Score",PlayerPrefs.GetInt("Score")+300);
              Debug.Log("showing video");
              adbool = false;}

              else if (Advertisement.IsReady("rewardedVideo"))
          {
         var options = new ShowOptions { resultCallback = HandleShowResult };
          Advertisement.Show("rewardedVideo", options);
           adbool = false;
         PlayerPrefs.SetInt("Score",PlayerPrefs.GetInt("Score")+300);
         Debug.Log("showing video");

        }

    }
    }

 void onRewardedVideoEvent(string eventName, string msg)
 {
   admob.Admob a = admob.Admob.Instance();
   if(eventName == admob.AdmobEvent.onRewarded )
   {
    if  (PlayerPrefs.GetInt("Video_Options") == 1)
  {
   PlayerPrefs.SetInt("Score",PlayerPrefs.GetInt("Score")+300);
  }
 }
 // Every video closes, rewarded or not, so the next one is loaded once, here.
 else if(eventName == admob.AdmobEvent.onAdClosed)
     a.loadRewardedVideo("YOUR_ADMOB_REWARDED_ID"); //preload for the next reward ad
 }
 /// <summary>
 /// Only a Finished result awards score; Skipped and Failed just log.
 /// </summary>
 private void HandleShowResult(ShowResult result) {
     switch(result) {
         case ShowResult.Finished:
         Debug.Log("ad was successfully shown");
         if  (PlayerPrefs.GetInt("Video_Options") == 1)
       {
         Debug.Log("video is finished");
        PlayerPrefs.SetInt("Score",PlayerPrefs.GetInt("Score")+300);
      }

             break;
         case ShowResult.Skipped:
             Debug.Log("ad was skipped");
         break;
         case ShowResult.Failed:
             Debug.Log("ad failed to load");
             break;
             }
             }
}
