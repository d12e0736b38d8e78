// Stand-in for the AdMob SDK (GoogleMobileAds), not the SDK: no network. Loading makes an ad ready;
// showing it prints a line naming it, and a shown interstitial is used up until loaded again.
using System;

namespace GoogleMobileAds.Api
{
    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class BannerView
    {
        readonly string adUnitId;
        readonly AdPosition position;
        bool loaded, shown;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.adUnitId = adUnitId;
            this.position = position;
        }

        public void LoadAd(AdRequest request) => loaded = true;

        public void Show()
        {
            if (loaded && !shown)
                Console.WriteLine("AdMob: banner " + adUnitId + " shown at the " + position);
            shown = loaded;
        }
    }

    public class InterstitialAd
    {
        readonly string adUnitId;
        bool loaded;

        public InterstitialAd(string adUnitId) => this.adUnitId = adUnitId;

        public void LoadAd(AdRequest request) => loaded = true;

        public bool IsLoaded() => loaded;

        public void Show()
        {
            if (loaded)
                Console.WriteLine("AdMob: interstitial " + adUnitId + " shown");
            loaded = false;
        }
    }
}
