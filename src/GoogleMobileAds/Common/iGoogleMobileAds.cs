using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common {
    // Interface for callbacks shared by interstitial and banner ad types.
    interface IAdListener {
        // Called when an ad is loaded.
        void FireAdLoaded();

        // Called when the ad failed to load.
        void FireAdFailedToLoad(string message);

        // Called when the ad is shown on the screen.
        void FireAdOpened();

        // Called when the user has left the application.
        void FireAdLeftApplication();

        // Called when the ad is closing.
        void FireAdClosing();

        // Called when the ad is closed.
        void FireAdClosed();
    }

    /// <summary>
    /// Platform client behind an interstitial. Create it with an ad unit id, load it, check
    /// IsLoaded before ShowInterstitial, and destroy it when done.
    /// </summary>
    interface IGoogleMobileAdsInterstitialClient {
        void CreateInterstitialAd(string adUnitId);

        void LoadAd(AdRequest request);

        bool IsLoaded();

        void ShowInterstitial();

        void DestroyInterstitial();

        /// <summary>
        /// Takes the listener for purchase callbacks together with the Android public key.
        /// </summary>
        void SetInAppPurchaseParams(IInAppPurchaseListener listener, String androidPublicKey);
    }

    /// <summary>
    /// Banner counterpart; the ad unit id, size and position are fixed at creation.
    /// </summary>
    interface IGoogleMobileAdsBannerClient {
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);
        void LoadAd(AdRequest request);
        void ShowBannerView();
        void HideBannerView();
        void DestroyBannerView();
    }

    /// The in-app purchase callback interface that is implemented by the listener.
    interface IInAppPurchaseListener {
        /// <summary>
        /// Fire-prefixed listener methods, named the same way as in IAdListener.
        /// </summary>
        void FireOnInAppPurchaseFinished(IInAppPurchaseResult result);

        bool FireIsValidPurchase(string sku);
    }
}
