namespace GoogleMobileAds.Common
{
    /// <summary>
    /// One implementation per platform. It carries SDK-wide settings: Initialize takes the app id,
    /// and the mute, volume and iOS pause flags apply to every ad the app shows.
    /// </summary>
    public interface IMobileAdsClient
    {
            
        /// <summary>
        /// Initialize Google Mobile Ads SDK.
        /// </summary>
        void Initialize(string appId);
        
        /// <summary>
        /// Sets whether the application's audio is muted.
        /// </summary>
        /// <param name="muted">Flag indicating whether the application should be muted.</param>
        void SetApplicationMuted(bool muted);

        /// <summary>
        /// Sets the volume scalar for all apps.
        /// </summary>
        /// <param name="volume">A value between 0.0f and 1.0f, inclusive.</param>
        void SetApplicationVolume(float volume);

        /// <summary>
        /// Sets whether the application should be paused when a user clicks on an ad inside the
        /// application or clicking on the ad leaves the application. This only applies to iOS.
        /// For Android, this has no effect since the SDK does not know whether the click result
        /// left the application.
        /// </summary>
        /// <param name="pause">Flag indicating whether the application should be paused.</param>
        void SetiOSAppPauseOnBackground(bool pause);
    }
}
