/*
 * Runs a bike-selection screen that cycles through three bikes, shows the chosen one, and locks
 * bikes 2 and 3 until a one-time purchase is paid from the saved score. Right and Left only step
 * bikeNum; Update wraps it into 1..3 and redraws the panel every frame, while BuyBike and play
 * write their results to PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;


public class BikeSelection : MonoBehaviour {
	public GameObject zink, yellow, red, loadingPanel, lockbtn, level, bikeselection;  
	public int bikeNum;
	public Text score, price;
	public Image buyimage, simpleimage, Specs;
	public Sprite zinkBike, yellowBike, redBike;
	// Use this for initialization
	void Start () {
		// Bike 1 is shown first and never needs a purchase.
		bikeNum = 1;
	}
	
	// Update is called once per frame
	void Update () {
		score.text = PlayerPrefs.GetInt("Score").ToString();
		// The wrap is done here rather than in Right and Left. At bike 3, Right makes 4 and the
		// next frame turns it into 1; at bike 1, Left makes 0, which becomes 3.
		if(bikeNum == 4)
		{
			bikeNum = 1;
		}
		if(bikeNum == 0)
		{
			bikeNum = 3;
		}
		if(bikeNum == 1)
		{
			zink.SetActive (true);
			Specs.sprite = zinkBike;
			buyimage.enabled = false;
			simpleimage.enabled = false;
			price.enabled = false;
			lockbtn.SetActive (false);
		}
		else
		{
			// Buy controls are switched on for bikes 2 and 3 here, and the branches below hide
			// them again once that bike is owned.
			zink.SetActive (false);
			buyimage.enabled = true;
			simpleimage.enabled = true;
			price.enabled = true;

		}
		if(bikeNum ==2)
		{
			yellow.SetActive (true);
			Specs.sprite = yellowBike;
			if (PlayerPrefs.GetInt("yellowPurchased") ==1) 
			{
				buyimage.enabled = false;
				simpleimage.enabled = false;
				price.enabled = false;
				lockbtn.SetActive (false);
			}
			else
			{
				price.text = "6000";
				buyimage.enabled = true;
				simpleimage.enabled = true;
				price.enabled = true;
				lockbtn.SetActive (true);
			}
		}
		else
		{
			yellow.SetActive (false);
		}
		if(bikeNum ==3)
		{
			red.SetActive (true);
			Specs.sprite = redBike;
			if (PlayerPrefs.GetInt("RedPurchased") ==1) 
			{
				buyimage.enabled = false;
				simpleimage.enabled = false;
				price.enabled = false;
				lockbtn.SetActive (false);
			}
			else
			{
				price.text = "8000";
				buyimage.enabled = true;
				simpleimage.enabled = true;
				price.enabled = true;
				lockbtn.SetActive (true);
			}
		}
		else
		{
			red.SetActive (false);
		}
	}
	public void Right()
	{
		bikeNum ++;
	}
	public void Left()
	{
		bikeNum --;
	}
	public void BuyBike()
	{
		// The purchase keys must match the ones Update reads. With too little score nothing
		// changes.
		if(bikeNum == 2 && PlayerPrefs.GetInt("Score") >= 6000)
		{
			PlayerPrefs.SetInt("yellowPurchased",1);
			PlayerPrefs.SetInt ("Score", PlayerPrefs.GetInt("Score")-6000);
		}
		if(bikeNum == 3 && PlayerPrefs.GetInt("Score") >= 8000)
		{
			PlayerPrefs.SetInt("RedPurchased",1);
			PlayerPrefs.SetInt ("Score", PlayerPrefs.GetInt("Score")-8000);
		}
	}
	public void play()
	{

		PlayerPrefs.SetInt ("BikeNum",bikeNum);
		level.SetActive (true);
		bikeselection.SetActive (false);
	}
}
