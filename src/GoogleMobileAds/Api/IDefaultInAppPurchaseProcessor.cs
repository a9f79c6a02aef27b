using System;

namespace GoogleMobileAds.Api
{
	/// <summary>
	/// Default in-app purchase processor.
	/// </summary>
	public interface IDefaultInAppPurchaseProcessor
	{
		/// <summary>
		/// Processes purchase may execute verification on an external server.
		/// <remarks>
		/// Only successful purchases will be sent to this method.
		/// </remarks>
		/// </summary>
		/// <param name="result">Purchase result.</param>
		void ProcessCompletedInAppPurchase(GoogleMobileAds.Api.IInAppPurchaseResult result);

		/// <summary>
		/// (Android only) Returns whether the purchase can proceed.
		/// <remarks>
		/// Google Play specifies the key in developer console.
		/// For example to consume the 'com.unity3d.ddsample.gold500' purchase you can accept it only
		/// if it starts with 'com.unity3d.ddsample'.
		/// </remarks>
		/// </summary>
		/// <returns><c>true</c> if is valid purchase; otherwise, <c>false</c>.</returns>
		bool IsValidPurchase(string sku);

		/// <summary>
		/// Gets Android public key for key verification at startup stage.
		/// You get this key from Google Play Developer Console web site.
		/// </summary>
		/// <value>The Android public API key.</value>
		string AndroidPublicKey{ get; }
	}
}
