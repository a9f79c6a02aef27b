namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Custom in-app purchase.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Gets the product id.
        /// </summary>
        /// <value>
        /// The product id.
        /// </value>
        string ProductId { get; }

        /// <summary>
        /// Records in-app purchase final status and the resolution.
        /// </summary>
        /// <param name='resolution'>
        /// Final purchase status.
        /// </param>
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
