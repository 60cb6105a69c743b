// Stand-in for the MoPub ad plug-in (not its code): there is no ad network here, so each call
// prints on standard output what a player would see.
using System;
using System.Collections.Generic;

public enum MoPubAdPosition { TopLeft }

public static class MoPubAds {
	public static string _bannerAdUnitId = "banner-placeholder-id";
	public static string _interstitialOnSelectionId = "interstitial-placeholder-id";
	static MoPubAdPosition bannerPosition;
	static readonly HashSet<string> loaded = new HashSet<string>();

	public static void initBanner(string adUnitId, MoPubAdPosition position) { bannerPosition = position; }
	public static void showBanner() { Console.WriteLine("ad: banner shown at " + bannerPosition); }
	public static void destroyBanner() { Console.WriteLine("ad: banner removed"); }
	public static void loadAd(string adUnitId) { loaded.Add(adUnitId); }

	public static void showAd(string adUnitId) {
		if (loaded.Contains(adUnitId)) Console.WriteLine("ad: interstitial shown");
	}
}
