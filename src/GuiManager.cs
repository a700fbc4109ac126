/*
 * Drives the in-level interface. Touch buttons set input flags on the Motorcycle_Controller, and
 * static flags (fail, complete, checkpoint) make Update show the fail, complete and reset
 * controls. Pause, restart, next and home change the time scale or load scenes. Ads from several
 * networks are started in Start and shown at most once per level load, gated by adbool, nativeBool
 * and the ADSUNLOCK key. Jumping and wheel freezing act on the parts of all three bikes at once.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;
using admob;
using Heyzap;
using StartApp;

public class GuiManager : MonoBehaviour {

	public GameObject PausePanel;
	public GameObject CompletePanel;
	public GameObject FailPanel;
	public GameObject loadingPanel;
	public GameObject frontfork;
	public GameObject rearfork;
	public GameObject frontwheel;
	public GameObject rearwheel;
	public GameObject body;
	public GameObject hips;
	public GameObject ResetBtn;
	public GameObject rightBtn;
	public GameObject leftBtn;
	public GameObject jumpBtn;
	public GameObject redFrontFork;
	public GameObject redRearFork;
	public GameObject RedrearWheel;
	public GameObject RedFrontWheel;
	public GameObject redBody;
	public GameObject RedHips;
	public GameObject yellowFrontFork;
	public GameObject yellowRearFork;
	public GameObject yellowrearWheel;
	public GameObject yellowFrontWheel;
	public GameObject yellowBody;
	public GameObject yellowHips;
	/// <summary>
	/// These are static, so any script can read them and they keep their values across scene loads;
	/// Start resets them each time the level loads.
	/// </summary>
	public static bool failBool;
	public static bool CompleteBool;
	public static bool resetBool;
	public static bool checkPointBool;
	public static bool DoJump;
	int resetCount;

	GameObject Cylinder02,Plane04,Plane08,Box01,Box08 ,Box05, Box06,Box09, Cylinder08, Cylinder10, Cylinder11, Cylinder14,Plane01,Plane05,Plane11;
	public Material tankicolor,yellowcolour;
	/// <summary>
	/// Once false, no further interstitial (adbool) or banner (nativeBool) is shown until Start
	/// runs again.
	/// </summary>
	public static bool adbool;
	public static bool nativeBool ;
	// Use this for initialization
	void Start () {
		nativeBool = adbool = true;
		Time.timeScale = 1;
		resetCount = 0;
		DoJump = true;
		checkPointBool = false;
		failBool = false;
		CompleteBool = false;
		resetBool = false;
		// With tilt steering, the left and right buttons are hidden and the jump button moves 160
		// units down. Any value other than 0 or 1 leaves the buttons as the scene set them.
		if (PlayerPrefs.GetInt ("tilt") == 1) 
		{
			rightBtn.SetActive(false);
			leftBtn.SetActive(false);
			jumpBtn.transform.position = new Vector3 (jumpBtn.transform.position.x, jumpBtn.transform.position.y-160, jumpBtn.transform.position.z);
		}
		if (PlayerPrefs.GetInt ("tilt") == 0) 
		{
			rightBtn.SetActive(true);
			leftBtn.SetActive(true);
			
		}
		// Each network is started once per load. Heyzap and StartApp also fetch a first ad here.
		Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");
		HeyzapAds.start ("YOUR_HEYZAP_PUBLISHER_ID", 0);
		HZInterstitialAd.fetch ();
		StartAppWrapper.init ();
		StartAppWrapper.loadAd ();
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The reset button needs a reached checkpoint, at least 150 score (the price Reset
		// charges) and fewer than 3 resets. At count 2 and score 200 it shows; after that reset
		// the count is 3 and the score is 50, so it hides.
		if (checkPointBool == true && PlayerPrefs.GetInt("Score") >=150 && resetCount < 3) 
		{
			ResetBtn.SetActive(true);
		} 
		else 
		{
			ResetBtn.SetActive(false);
		}
		if (CompleteBool == true) 
		{
			// CompletePanelActive runs 4 s after the flag is set; the fail panel below follows the
			// same pattern with 2 s.
			Invoke("CompletePanelActive", 4);
		}
		else
		{
			CompletePanel.SetActive(false);
		}
		if (failBool ==true) 
		{
			if(resetCount >= 3)
			{
				ResetBtn.SetActive(false);
			}
			Invoke("FailPanelActive",2);		
		}
		else
		{
			FailPanel.SetActive(false);
		}
	}
	public void Onpause()
	{
		PausePanel.SetActive (true);		
		// The panel appears at once, but the game slows only after 1.1 s, through pauseIt;
		// Onresume and OnRestart cancel that call.
		Invoke ("pauseIt",1.1f);
		// Any nonzero ADSUNLOCK skips both ads. Otherwise the interstitial tries Unity Ads, then
		// Heyzap, then StartApp, and every branch clears adbool.
		if(PlayerPrefs.GetInt("ADSUNLOCK") == 0)
		{
			if(adbool)
			{
				
				if (Advertisement.IsReady())
				{
					Advertisement.Show();
					adbool = false;
				}
				else if(HZInterstitialAd.isAvailable())
				{
					HZInterstitialAd.show();
					HZInterstitialAd.fetch();
					adbool = false;
				}
				else
				{
					StartAppWrapper.showAd();
					StartAppWrapper.loadAd(); 
					adbool = false;
				}
				
			}
			if(nativeBool)
			{
				nativeBool = false;
				// The pause tag lets Onresume, RestartLevel and Onhome remove this banner by name.
				Admob.Instance ().showBannerRelative (new AdSize (600, 90),AdPosition.BOTTOM_CENTER, 0, "pause");
			}
		}

	}
	void pauseIt()
	{
		// The time scale is set to 0.001 rather than 0, so scaled time still advances, a thousand
		// times slower.
		Time.timeScale = 0.001f;
	}
	public void Onresume()
	{
		// A resume within the 1.1 s would otherwise be undone by the pending pauseIt.
		CancelInvoke ("pauseIt");
		Time.timeScale = 1;
		PausePanel.SetActive (false);
		Admob.Instance ().removeBanner ("pause");
	}
	public void OnRestart()
	{

		CancelInvoke ("pauseIt");
		StartCoroutine (RestartLevel ());
		loadingPanel.SetActive (true);
		// The time scale returns to 1 so the 3 s WaitForSeconds in RestartLevel, which counts
		// scaled time, is not stretched by a pause.
		Time.timeScale = 1;
	}


	IEnumerator RestartLevel()
	{
		yield return new WaitForSeconds (3);
		// Reloads the current scene by index. The banner removals below run right after, in the
		// same coroutine step.
		Application.LoadLevel(Application.loadedLevel);
		Admob.Instance ().removeBanner ("pause");
		Admob.Instance ().removeBanner ("comp");
		Admob.Instance ().removeBanner ("fail");
		yield return null;
	}


	public void OnNext()
	{
		Time.timeScale = 1;
		Application.LoadLevel ("LevelSelection1");
		Admob.Instance ().removeBanner ("comp");
	}
	public void Onhome()
	{
		Application.LoadLevel ("MainMenu");
		Time.timeScale = 1;
		Admob.Instance ().removeBanner ("pause");
		Admob.Instance ().removeBanner ("comp");
		Admob.Instance ().removeBanner ("fail");
	}
	void CompletePanelActive()
	{
		CompletePanel.SetActive (true);
		if(PlayerPrefs.GetInt("ADSUNLOCK") == 0)
		{
			if(adbool)
			{
				
				if (Advertisement.IsReady())
				{
					Advertisement.Show();
					adbool = false;
				}
				else if(HZInterstitialAd.isAvailable())
				{
					HZInterstitialAd.show();
					HZInterstitialAd.fetch();
					adbool = false;
				}
				else
				{
					StartAppWrapper.showAd();
					StartAppWrapper.loadAd(); 
					adbool = false;
				}
				
			}
			if(nativeBool)
			{
				nativeBool = false;
				Admob.Instance ().showBannerRelative (new AdSize (600, 90),AdPosition.BOTTOM_CENTER, 0, "comp");
			}
		}
	}
	void FailPanelActive()
	{
		FailPanel.SetActive (true);
		if(PlayerPrefs.GetInt("ADSUNLOCK") == 0)
		{
			if(adbool)
			{
				if(HZInterstitialAd.isAvailable())
				{
					// The fail panel tries Heyzap before Unity Ads, the reverse of the pause and
					// complete order.
					HZInterstitialAd.show();
					HZInterstitialAd.fetch();
					adbool = false;
				}
				else if (Advertisement.IsReady())
				{
					Advertisement.Show();
					adbool = false;
				}
				
				else
				{
					StartAppWrapper.showAd();
					StartAppWrapper.loadAd(); 
					adbool = false;
				}
				
			}
			if(nativeBool)
			{
				nativeBool = false;
				Admob.Instance ().showBannerRelative (new AdSize (600, 90),AdPosition.BOTTOM_CENTER, 0, "fail");
			}
		}
	}
	public void BikeNotReady()
	{
		// Making all six wheel bodies kinematic holds every bike's wheels out of the physics
		// simulation, and BikeReady reverses it. Each object needs a Rigidbody, or GetComponent
		// returns null.
		yellowFrontWheel.GetComponent<Rigidbody>().isKinematic = true;
		yellowrearWheel.GetComponent<Rigidbody>().isKinematic = true;
		frontwheel.GetComponent<Rigidbody>().isKinematic = true;
		rearwheel.GetComponent<Rigidbody>().isKinematic = true;
		RedrearWheel.GetComponent<Rigidbody>().isKinematic = true;
		RedFrontWheel.GetComponent<Rigidbody>().isKinematic = true;

	}
	public void BikeReady()
	{
		yellowFrontWheel.GetComponent<Rigidbody>().isKinematic = false;
		yellowrearWheel.GetComponent<Rigidbody>().isKinematic = false;
		frontwheel.GetComponent<Rigidbody>().isKinematic = false;
		rearwheel.GetComponent<Rigidbody>().isKinematic = false;
		RedrearWheel.GetComponent<Rigidbody>().isKinematic = false;
		RedFrontWheel.GetComponent<Rigidbody>().isKinematic = false;
		
	}
	public void Reset()
	{
		// Each reset costs 150 score and one of the 3 allowed uses. Clearing failBool lets Update
		// hide the fail panel on the next frame.
		resetCount ++;
		resetBool = true;
		failBool = false;
		// Update queued FailPanelActive on every frame of the crash; those would show FailPanel again.
		CancelInvoke ("FailPanelActive");
		PlayerPrefs.SetInt ("Score", PlayerPrefs.GetInt ("Score") - 150);
		loadingPanel.SetActive (true);
		StartCoroutine (waitForReset ());
		Admob.Instance ().removeBanner ("fail");
	}
	IEnumerator waitForReset()
	{
		yield return new WaitForSeconds (3);
		loadingPanel.SetActive (false);
		yield return null;
	}
	public void OnJump()
	{
		// DoJump allows one jump per 1.2 s. It is cleared here and set again by JumpDo.
		if (DoJump == true) {
			DoJump = false;		
			Invoke ("JumpDo", 1.2f);	
			// Each of the 18 parts across the three bikes gets a straight-up velocity equal to its
			// own height plus 3, with x and z set to 0. For example, a part at y = 2 moves up at 5
			// units per second.
			frontfork.GetComponent<Rigidbody> ().velocity = new Vector3 (0, frontfork.transform.position.y + 3, 0);
			frontwheel.GetComponent<Rigidbody> ().velocity = new Vector3 (0, frontwheel.transform.position.y + 3, 0);
			rearfork.GetComponent<Rigidbody> ().velocity = new Vector3 (0, rearfork.transform.position.y + 3, 0);
			rearwheel.GetComponent<Rigidbody> ().velocity = new Vector3 (0, rearwheel.transform.position.y + 3, 0);
			body.GetComponent<Rigidbody> ().velocity = new Vector3 (0, body.transform.position.y + 3, 0);
			hips.GetComponent<Rigidbody> ().velocity = new Vector3 (0, hips.transform.position.y + 3, 0);
			redFrontFork.GetComponent<Rigidbody> ().velocity = new Vector3 (0, redFrontFork.transform.position.y + 3, 0);
			RedFrontWheel.GetComponent<Rigidbody> ().velocity = new Vector3 (0, RedFrontWheel.transform.position.y + 3, 0);
			redRearFork.GetComponent<Rigidbody> ().velocity = new Vector3 (0, redRearFork.transform.position.y + 3, 0);
			RedrearWheel.GetComponent<Rigidbody> ().velocity = new Vector3 (0, RedrearWheel.transform.position.y + 3, 0);
			redBody.GetComponent<Rigidbody> ().velocity = new Vector3 (0, redBody.transform.position.y + 3, 0);
			RedHips.GetComponent<Rigidbody> ().velocity = new Vector3 (0, RedHips.transform.position.y + 3, 0);
			yellowFrontFork.GetComponent<Rigidbody> ().velocity = new Vector3 (0, yellowFrontFork.transform.position.y + 3, 0);
			yellowFrontWheel.GetComponent<Rigidbody> ().velocity = new Vector3 (0, yellowFrontWheel.transform.position.y + 3, 0);
			yellowRearFork.GetComponent<Rigidbody> ().velocity = new Vector3 (0, yellowRearFork.transform.position.y + 3, 0);
			yellowrearWheel.GetComponent<Rigidbody> ().velocity = new Vector3 (0, yellowrearWheel.transform.position.y + 3, 0);
			yellowBody.GetComponent<Rigidbody> ().velocity = new Vector3 (0, yellowBody.transform.position.y + 3, 0);
			yellowHips.GetComponent<Rigidbody> ().velocity = new Vector3 (0, yellowHips.transform.position.y + 3, 0);

		}
	}
	void JumpDo()
	{
		DoJump = true;
	}
	public void PointerDown()
	{
		// Each handler looks up the first active Motorcycle_Controller afresh. A Down handler sets
		// one input flag, and the matching Up handler clears it.
		Object.FindObjectOfType<Motorcycle_Controller>().accelerate = true;
	}
	public void PointerUp()
	{
		Object.FindObjectOfType<Motorcycle_Controller>().accelerate = false;
	}
	public void PointerDownBrake()
	{
		Object.FindObjectOfType<Motorcycle_Controller>().brake = true;
	}
	public void PointerUpBrake()
	{
		Object.FindObjectOfType<Motorcycle_Controller>().brake = false;
	}
	public void PointerDownRight()
	{
		Object.FindObjectOfType<Motorcycle_Controller>().right = true;
		// Either steering button raises leftORright, and either release clears it.
		Object.FindObjectOfType<Motorcycle_Controller>().leftORright = true;
	}
	public void PointerUpRight()
	{
		Object.FindObjectOfType<Motorcycle_Controller>().right = false;
		Object.FindObjectOfType<Motorcycle_Controller>().leftORright = false;
	}
	public void PointerDownLeft()
	{
		Object.FindObjectOfType<Motorcycle_Controller>().left = true;
		Object.FindObjectOfType<Motorcycle_Controller>().leftORright = true;
	}
	public void PointerUpLeft()
	{
		Object.FindObjectOfType<Motorcycle_Controller>().left = false;
		Object.FindObjectOfType<Motorcycle_Controller>().leftORright = false;
	}


}
