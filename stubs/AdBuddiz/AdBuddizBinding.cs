// Stand-in for the AdBuddiz ad SDK, not the SDK: no network. Caching makes ads ready; showing one
// prints a line naming it.
using System;

public class AdBuddizBinding
{
    static bool cached;

    public static void SetAndroidPublisherKey(string publisherKey) { }

    public static void CacheAds() => cached = true;

    public static void ShowAd()
    {
        if (cached)
            Console.WriteLine("AdBuddiz: ad shown");
    }
}
