/*
 * Starts the Heyzap, Unity Ads and Chartboost SDKs and asks the AdMob component on the object
 * named Admob for a banner, an interstitial and a native ad, then may show a cached Chartboost
 * home-screen interstitial half a second later.
 */
using UnityEngine;
using UnityEngine.UI;

public class Ad_Controller : MonoBehaviour {
	public static string unityGameID;
	
	void Start ()
	{
		Heyzap.HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", Heyzap.HeyzapAds.FLAG_NO_OPTIONS);
		GameObject.Find("Admob").GetComponent<GoogleMobileAdsDemoScript>().RequestBanner();
		GameObject.Find("Admob").GetComponent<GoogleMobileAdsDemoScript>().RequestInterstitial();
		GameObject.Find("Admob").GetComponent<GoogleMobileAdsDemoScript>().RequestNativeExpressAdView();
		ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.HomeScreen);
		//Unity Ads
		UnityEngine.Advertisements.Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID", false);
		
		// The check is a substring match, so a scene named GamePlay2 also skips the delayed
		// Chartboost popup.
		if (!Application.loadedLevelName.Contains("GamePlay")) {
			Invoke("waitForChartBoost",0.5f);
		}
	}
	
	void  waitForChartBoost()
	{
		//Showing Chart boost after 0.5f
		ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.HomeScreen);
	}	
}
