using UnityEngine;

public class objscene : MonoBehaviour 
{
	
	void Awake()
	{
		// Loaded in Awake so the ad is requested before Start shows it.
		MoPubAds.loadAd(MoPubAds._interstitialOnSelectionId);
	}
	// Use this for initialization
	void Start () 
	{
		MoPubAds.showAd(MoPubAds._interstitialOnSelectionId);
		MoPubAds.showBanner ();
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	public void racebttn()
	{
		Application.LoadLevel("Race");
	}
	public void bckbttn()
	{
		Application.LoadLevel("Garage");
	}
}
