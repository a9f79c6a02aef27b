using System;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// LoadAd returns nothing, so its outcome arrives only through these two events.
    /// </summary>
    internal interface IAdLoaderClient
    {
		event EventHandler<Api.CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

		event EventHandler<Api.AdFailedToLoadEventArgs> OnAdFailedToLoad;

		/// <summary>
		/// Loads a non-smart native ad.
		/// </summary>
		void LoadAd(Api.AdRequest request);
    }
}
