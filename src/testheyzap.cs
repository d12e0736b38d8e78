/*
 * Starts the Heyzap, AdBuddiz and AdMob ad services and preloads an AdMob interstitial. Its public
 * methods show an AdBuddiz ad, the Heyzap mediation test suite or the interstitial.
 */
using UnityEngine;

using GoogleMobileAds.Api;

using Heyzap;


public class testheyzap : MonoBehaviour {
	
	private InterstitialAd interstitial;
	private string adUnitId = "Admob-Inter-ID";
	// Use this for initialization
	void Start () {
		
		HeyzapAds.Start("Heyzap-Pub-ID", HeyzapAds.FLAG_NO_OPTIONS);
		
		AdBuddizBinding.SetAndroidPublisherKey("AddBuddies-Pub-ID");
		AdBuddizBinding.CacheAds();
		
		
		interstitial=new InterstitialAd(adUnitId);
		AdRequest request=new AdRequest.Builder().Build();
		interstitial.LoadAd(request);
	
	}
	
	public void ADBuddiesShow()
	{
		AdBuddizBinding.ShowAd();
	}
	
	public void HeyzapShow()
	{
		HeyzapAds.ShowMediationTestSuite();
	}
	public void AdmobInterstitial()
	{
		// Does nothing until the interstitial requested in Start has loaded. Start must run first,
		// because the field is null before it.
		if(interstitial.IsLoaded())
		{
			interstitial.Show();
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
}
