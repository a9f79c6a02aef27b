namespace GoogleMobileAds.Api
{
    /// <summary>
    /// In-app purchase resolution type: Success, Cancelled, etc.
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// Purchase failed.
        /// </summary>
        Failure,

        /// <summary>
        /// Purchase succeeded.
        /// </summary>
        Success,

        /// <summary>
        /// Purchase cancelled.
        /// </summary>
        Cancelled,

        /// <summary>
        /// Invalid product.
        /// </summary>
        InvalidProduct
    }
}
