namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the native ad types.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// The custom template ad.
        /// </summary>
        CustomTemplate
    }
}
