// Stand-in for the Unity Ads SDK, not the SDK: no network. Once initialized an ad is ready, and
// showing it prints a line naming it.
using System;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        static bool initialized;

        public static void Initialize(string appId, bool testMode) => initialized = true;

        public static bool IsReady() => initialized;

        public static void Show() => Console.WriteLine("Unity Ads: ad shown");
    }
}
