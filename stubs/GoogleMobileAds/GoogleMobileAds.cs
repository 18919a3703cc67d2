// Stand-in for the Google Mobile Ads SDK (AdMob), no network: each call that a phone would show
// writes one line naming the ad unit and its position or child-directed flag.
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public enum AdPosition { Top, Bottom }

    public sealed class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();
    }

    public sealed class AdRequest
    {
        internal bool childDirected;

        internal string Describe() => childDirected ? "child-directed" : "not child-directed";

        public sealed class Builder
        {
            readonly AdRequest request = new AdRequest();

            public Builder TagForChildDirectedTreatment(bool tagForChildDirectedTreatment)
            {
                request.childDirected = tagForChildDirectedTreatment;
                return this;
            }

            public AdRequest Build() => request;
        }
    }

    public sealed class BannerView
    {
        readonly string adUnitId;
        readonly AdPosition position;

        /// <summary>
        /// The adSize argument is ignored here, unlike the SDK, which sizes the banner by it.
        /// </summary>
        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.adUnitId = adUnitId;
            this.position = position;
        }

        public void LoadAd(AdRequest request) => Debug.Log("AdMob banner " + adUnitId + " requested, " + request.Describe());

        public void Show() => Debug.Log("AdMob banner " + adUnitId + " shown at the " + position.ToString().ToLowerInvariant());

        public void Hide() => Debug.Log("AdMob banner " + adUnitId + " hidden");
    }

    public sealed class InterstitialAd
    {
        readonly string adUnitId;

        public InterstitialAd(string adUnitId) => this.adUnitId = adUnitId;

        public void LoadAd(AdRequest request) => Debug.Log("AdMob interstitial " + adUnitId + " requested, " + request.Describe());

        public void Show() => Debug.Log("AdMob interstitial " + adUnitId + " shown");
    }
}
