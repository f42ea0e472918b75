namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The values that can be passed in as the <see cref="GoogleMobileAds.Api.BannerView"/>
    /// constructor's position parameter to place the banner view at top or bottom of the screen.
    /// </summary>
    /// <remarks>
    /// Provides the predefined positions in portrait or landscape orientation for convenience.
    /// </remarks>
    public enum AdPosition
    {
        /// <summary>
        /// A banner ad is placed at the top of the screen.
        /// </summary>
        Top,

        /// <summary>
        /// A banner ad is placed at the bottom of the screen.
        /// </summary>
        Bottom,

        /// <summary>
        /// A banner ad is placed in the top left corner of the screen.
        /// </summary>
        TopLeft,

        /// <summary>
        /// A banner ad is placed in the top right corner of the screen.
        /// </summary>
        TopRight,

        /// <summary>
        /// A banner ad is placed in the bottom left corner of the screen.
        /// </summary>
        BottomLeft,

        /// <summary>
        /// A banner ad is placed in the bottom right corner of the screen.
        /// </summary>
        BottomRight,

        /// <summary>
        /// A banner ad is placed in the center of the screen.
        /// </summary>
        Center,
    };
}
