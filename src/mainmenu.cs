/*
 * Shows the main menu. Interstitials are loaded in Awake and the start ad and banner are shown in
 * Start. Escape or quit shows the exit ad and swaps to the exit panel, where yes quits and no
 * restores the menu. RaceScore is seeded with 100 when it is zero or less.
 */
using UnityEngine;

public class mainmenu : MonoBehaviour {
	public GameObject exit;
	public GameObject panell;
	// Use this for initialization
	void Awake()
	{
		// Loading in Awake requests these ads before Start asks to show one.
		MoPubAds.loadAd(MoPubAds._interstitialOnStartId);
		MoPubAds.loadAd(MoPubAds._interstitialOnExit);
	}
	void Start () 
	{
		AGameUtils.initAnalytics ();

		//Define ad units for banner.
		MoPubAds.initBanner(MoPubAds._bannerAdUnitId, MoPubAdPosition.TopLeft);
		
		//Show a fullscreen ad.
		MoPubAds.showAd(MoPubAds._interstitialOnStartId);
		AGameUtils.LogAnalyticEvent ("Message");
		MoPubAds.showBanner ();
		Debug.Log("adsshow");
		
		exit.SetActive(false);
		panell.SetActive(true);
		// A missing key reads as 0, so the first launch gets 100; so does a player who has spent
		// down to exactly 0.
		if(PlayerPrefs.GetInt("RaceScore") <= 0)
		{
			PlayerPrefs.SetInt("RaceScore", 100);
			PlayerPrefs.Save();
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Escape does the same as quit.
		if (Input.GetKeyDown(KeyCode.Escape)) 
		{
			MoPubAds.showAd(MoPubAds._interstitialOnExit);
			exit.SetActive(true);
			panell.SetActive(false);
		}
	}
	public void Singlebttn()
	{
		
	
		Application.LoadLevel("Garage");
	}
	
	public void quit()
	{
		MoPubAds.showAd(MoPubAds._interstitialOnExit);
		exit.SetActive(true);
		panell.SetActive(false);		
	}
	public void probttn()
	{
        Application.LoadLevel("Profile");
	}
	public void optbttn()
	{
		Application.LoadLevel("Options");
	}
	public void rateus()
	{
		Application.OpenURL("https://play.google.com/store/apps/dev?id=1234567890123456789&hl=en");
	}
	public void feedback()
	{
		Application.OpenURL("https://play.google.com/store/apps/dev?id=1234567890123456789&hl=en");
	}
	public void yes()
	{
		Application.Quit();
	}
	public void no()
	{
		exit.SetActive(false);
		panell.SetActive(true);
	}
	public void sound0ff()
	{
		
	}
}
