/*
 * Keeps one banner ad across scene loads, starting it shown, and uses hidden so that show and hide
 * calls reach the plugin only on a real change. Interstitials are requested on demand and shown
 * when the static loaded event fires.
 */
using UnityEngine;

public class AdMobHandler : MonoBehaviour
{
	const string AD_UNIT_ID = "ca-app-pub-0000000000000000/0000000000";
	const string INTERSTITIAL_ID = "ca-app-pub-0000000000000000/1111111111";

	AdMobPlugin admob;

	public bool hidden = true;

	void Awake()
	{
		DontDestroyOnLoad(this);
	}
	
	void Start ()
	{
		admob = GetComponent<AdMobPlugin>();
		admob.CreateBanner(AD_UNIT_ID, AdMobPlugin.AdSize.SmartBanner, true, INTERSTITIAL_ID, false);
		admob.RequestAd();
		CallADBanner();
	}
	public void CallADBanner()
    {
        if (hidden){
			admob.ShowBanner();
			hidden = false;
		}
    }
	public void CloseADBanner()
    {
        if (!hidden)
        {
			admob.HideBanner();
			hidden = true;
        }
    }
    public void CallADInterstitial()
    {
		admob.RequestInterstitial();
    }

    public void OnEnable()
    {
        AdMobPlugin.InterstitialLoaded += HandleInterstitialLoaded;
    }

    public void OnDisable()
    {
		// The event is static, so unsubscribing here stops a disabled handler from still being
		// called.
		AdMobPlugin.InterstitialLoaded -= HandleInterstitialLoaded;
    }

    private void HandleInterstitialLoaded()
    {
        admob.ShowInterstitial();
    }
}
