// A plain stand-in for the game's ad manager (AdMob interstitials, Chartboost): no ad network is reached from here.
// It joins the game where BgSoundScript marks an interstitial ready every 60 s: one is shown only then, which starts the count again.
using UnityEngine;

public class AdsHandler
{
	private AdsHandler ()
	{}
	private static AdsHandler instance;
	private bool isInterstitialLoaded;
	public static AdsHandler Instance {
		get {
			if (instance == null) {
				instance = new AdsHandler ();
			}

			return instance;
		}
	}

	public void InitializeAdmobInterstitial()
	{
		Debug.Log("AdMob interstitial requested");
		isInterstitialLoaded = true;
	}

	public void ShowAdmobInterstitial()
	{
		if (GameManager.Instance.isAdReady && isInterstitialLoaded)
		{
			Debug.Log("AdMob interstitial shown");
			isInterstitialLoaded = false;
			GameManager.Instance.isAdReady = false;
		}
	}

	public void ShowChartboost()
	{
		Debug.Log("Chartboost interstitial shown");
	}
}
