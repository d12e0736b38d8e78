// Stand-in for the Heyzap ad SDK, not the SDK: no network. Fetching makes an ad ready; showing a
// ready ad prints a line naming it and uses it up until it is fetched again.
using System;

namespace Heyzap
{
    public class HeyzapAds
    {
        public const int FLAG_NO_OPTIONS = 0;

        public static void Start(string publisherId, int options) { }

        public static void ShowMediationTestSuite() => Console.WriteLine("Heyzap: mediation test suite opened");
    }

    public class HZVideoAd
    {
        static bool ready;

        public static void fetch() => ready = true;

        public static bool IsAvailable() => ready;

        public static void Show()
        {
            if (ready)
                Console.WriteLine("Heyzap: video ad shown");
            ready = false;
        }
    }

    public class HZInterstitialAd
    {
        static bool ready;

        public static void fetch() => ready = true;

        public static bool IsAvailable() => ready;

        public static void Show()
        {
            if (ready)
                Console.WriteLine("Heyzap: interstitial ad shown");
            ready = false;
        }
    }
}
