// Stand-in for the Chartboost SDK, no network: each call writes one line naming its location.
using UnityEngine;

namespace ChartboostSDK
{
    public sealed class CBLocation
    {
        public static readonly CBLocation Default = new CBLocation("Default");

        readonly string name;

        CBLocation(string name) => this.name = name;

        public override string ToString() => name;
    }

    public static class Chartboost
    {
        /// <summary>
        /// Only logs, unlike the real SDK, which fetches an ad.
        /// </summary>
        public static void cacheInterstitial(CBLocation location) => Debug.Log("Chartboost interstitial cached at " + location);

        public static void showInterstitial(CBLocation location) => Debug.Log("Chartboost interstitial shown at " + location);
    }
}
