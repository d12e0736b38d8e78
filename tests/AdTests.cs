/*
 * Checks ad calls through the lines the ad stubs print: one frame of the Loading scene shows a top
 * AdMob banner and an interstitial, and the ad test screen shows one ad per network, with two
 * interstitial presses printing once.
 */
using UnityEngine;
using Xunit;

public class AdTests : Fresh
{
    [Fact]
    public void Loading_screen_shows_a_top_banner_and_the_interstitial_once_loaded()
    {
        Open("Loading");
        Host.Frame();
        Assert.Equal(new[] { "AdMob: banner YOUR_ADMOB_BANNER_UNIT_ID shown at the Top", "AdMob: interstitial YOUR_ADMOB_INTERSTITIAL_UNIT_ID shown" }, Printed("AdMob"));
    }

    [Fact]
    public void Ad_test_screen_shows_each_network_on_request()
    {
        testheyzap screen = new GameObject("Ad Test").AddComponent<testheyzap>();
        Host.Frame();
        screen.ADBuddiesShow();
        screen.HeyzapShow();
        screen.AdmobInterstitial();
        screen.AdmobInterstitial();
        Assert.Single(Printed("AdBuddiz: ad shown"));
        Assert.Single(Printed("Heyzap: mediation test suite opened"));
        Assert.Single(Printed("AdMob: interstitial Admob-Inter-ID shown"));
    }
}
