namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Custom in-app purchase processor.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// Processes in-app purchase.
        /// </summary>
        /// <param name='purchase'>
        /// In-app purchase is received by the processor.
        /// </param>
       void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
