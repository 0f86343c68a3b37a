// Stand-in for the ad service: each call prints one line naming the call and the ad unit. Nothing is
// fetched or shown, and the ad units are placeholders, no real account's.
using System;

public enum MoPubAdPosition
{
	TopLeft
}

public static class MoPubAds
{
	public static string _interstitialOnStartId = "interstitial-on-start";
	public static string _interstitialOnExit = "interstitial-on-exit";
	public static string _interstitialOnSelectionId = "interstitial-on-selection";
	public static string _bannerAdUnitId = "banner";
	static string banner;

	public static void loadAd(string adUnitId)
	{
		Console.WriteLine("MoPubAds.loadAd " + adUnitId);
	}

	public static void showAd(string adUnitId)
	{
		Console.WriteLine("MoPubAds.showAd " + adUnitId);
	}

	public static void initBanner(string adUnitId, MoPubAdPosition position)
	{
		banner = adUnitId;
		Console.WriteLine("MoPubAds.initBanner " + adUnitId + " " + position);
	}

	public static void showBanner()
	{
		Console.WriteLine("MoPubAds.showBanner " + banner);
	}
}
