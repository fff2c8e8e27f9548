// Stand-in for the Chartboost SDK: no ad network. A requested interstitial is cached at once;
// showing one prints it and uses it up, and with auto-caching on the next one is requested.
using System.Collections.Generic;
using UnityEngine;

namespace ChartboostSDK
{
    public class CBLocation
    {
        public static readonly CBLocation Default = new CBLocation("Default");
        readonly string name;
        CBLocation(string name) { this.name = name; }
        public override string ToString() => name;
    }

    public static class Chartboost
    {
        static bool autoCache;
        static readonly HashSet<CBLocation> cached = new HashSet<CBLocation>();

        public static void setAutoCacheAds(bool autoCacheAds) => autoCache = autoCacheAds;
        public static bool hasInterstitial(CBLocation location) => cached.Contains(location);
        public static void cacheInterstitial(CBLocation location)
        {
            cached.Add(location);
            Debug.Log("Chartboost: interstitial cached at " + location);
        }
        public static void showInterstitial(CBLocation location)
        {
            if (!cached.Remove(location))
                return;
            Debug.Log("Chartboost: interstitial shown at " + location);
            if (autoCache)
                cacheInterstitial(location);
        }
    }
}
