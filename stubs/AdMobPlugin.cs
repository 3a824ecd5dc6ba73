// Stand-in for the AdMob ad plugin. Not the plugin: no ad is fetched or drawn; it prints what it
// would show, and an interstitial counts as loaded as soon as it is requested.
using System;
using UnityEngine;

public class AdMobPlugin : MonoBehaviour {
	public enum AdSize {
		SmartBanner
	}

	public static event Action InterstitialLoaded;

	public void CreateBanner (string adUnitId, AdSize adSize, bool isTopPosition, string interstitialId, bool isTestDevice) {
		Console.WriteLine("ad: banner " + adUnitId + " created (" + adSize + (isTopPosition ? ", top" : ", bottom") + "), interstitial " + interstitialId);
	}

	public void RequestAd () {
		Console.WriteLine("ad: banner requested");
	}

	public void ShowBanner () {
		Console.WriteLine("ad: banner shown");
	}

	public void HideBanner () {
		Console.WriteLine("ad: banner hidden");
	}

	public void RequestInterstitial () {
		Console.WriteLine("ad: interstitial requested");
		InterstitialLoaded?.Invoke();
	}

	public void ShowInterstitial () {
		Console.WriteLine("ad: interstitial shown");
	}
}
