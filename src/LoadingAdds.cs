/*
 * Requests a top smart banner and an interstitial from Google Mobile Ads at start, then on every
 * frame calls Show on the banner and shows the interstitial once it reports loaded.
 */
using UnityEngine;
using GoogleMobileAds;
using  GoogleMobileAds.Api;
 

public class LoadingAdds : MonoBehaviour {


	private BannerView banner;

    private InterstitialAd interstitial;
	// Use this for initialization
	void  Start (){
		banner = new BannerView("YOUR_ADMOB_BANNER_UNIT_ID", AdSize.SmartBanner, AdPosition.Top);

		AdRequest request = new AdRequest.Builder().
						Build();
		banner.LoadAd(request);
		interstitial = new InterstitialAd("YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
		AdRequest request2 = new AdRequest.Builder().
						Build();
		interstitial.LoadAd(request2);
			}

	 void Update (){
		banner.Show();
		if (interstitial.IsLoaded())
		{
			interstitial.Show();
		}
	}


}
