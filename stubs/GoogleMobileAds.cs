// Stand-in for the Google Mobile Ads plug-in: no ad network is reached and nothing is paid.
// A load completes at once, as a test ad would, unless a test has set failLoads; Show prints
// that the ad was shown and uses it up.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class InterstitialAd
    {
        /// <summary>Set only by a test's own call: the loads that follow fail.</summary>
        public static bool failLoads;
        public static int loadCount, showCount;

        readonly string adUnitId;
        bool loaded;

        public InterstitialAd(string adUnitId) => this.adUnitId = adUnitId;

        public void LoadAd(AdRequest request)
        {
            loadCount++;
            loaded = !failLoads;
        }

        public bool IsLoaded() => loaded;

        public void Show()
        {
            if (!loaded) return;
            loaded = false;
            showCount++;
            Debug.Log("Interstitial shown: " + adUnitId);
        }
    }

    public class CustomNativeEventArgs : EventArgs { }

    public class AdFailedToLoadEventArgs : EventArgs { }
}
