namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the position of a <see cref="BannerView"/> on the screen.
    /// </summary>
	/// 
	/// <p>
	/// For future reference: Android can't do <see cref="AdPosition.TopLeft"/> or <see cref="AdPosition.TopRight"/>,
	/// and iOS can't do <see cref="AdPosition.Top"/> or <see cref="AdPosition.Bottom"/> in landscape orientation.
	/// </p>
    public enum AdPosition
    {
        /// <summary>
        /// The ad is centered along the top of the screen.
        /// </summary>
        Top = 0,

        /// <summary>
        /// The ad is centered along the bottom of the screen.
        /// </summary>
        Bottom = 1,

        /// <summary>
        /// The ad is horizontally aligned to the leftmost part of the screen, and vertically along the top.
        /// <p>Android ONLY</p>
        /// </summary>
        TopLeft = 2,

        /// <summary>
        /// The ad is horizontally aligned to the rightmost part of the screen, and vertically along the top.
        /// <p>Android ONLY</p>
        /// </summary>
        TopRight = 3,

        /// <summary>
        /// The ad is horizontally aligned to the leftmost part of the screen, and vertically along the bottom.
        /// </summary>
        BottomLeft = 4,

        /// <summary>
        /// The ad is horizontally aligned to the rightmost part of the screen, and vertically along the bottom.
        /// </summary>
        BottomRight = 5
    }
}
