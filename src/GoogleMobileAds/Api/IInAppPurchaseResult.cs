namespace GoogleMobileAds.Api
{
	/// <summary>
	/// Result of in-app purchase is passed to IDefaultInAppPurchaseProcessor and can be passed to custom implementation.
	/// </summary>
	public interface IInAppPurchaseResult
	{
		/// <summary>
		/// Product id
		/// </summary>
		/// <value>The Product id.</value>
		string ProductId{ get; }

		/// <summary>
		/// Finish the purchase. 
		/// For consumable products after you are done your server validation this will consume the product and make it available for purchase again. 
		/// For non-consumable products this will unlock the product for the users.
		/// <c>AddonGold3000.FinishPurchase()</c>
		/// </summary>
		void FinishPurchase();
	}
}
