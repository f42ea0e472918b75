using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Platform-side loader. Results arrive only through the two events, because LoadAd returns
    /// nothing.
    /// </summary>
    public interface IAdLoaderClient
    {
        /// <summary>
        /// Called when an ad request failed.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// Called when a CustomNativeTemplate ad is received.
        /// </summary>
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        /// <summary>
        /// Loads the ad.
        /// </summary>
        /// <param name="request">The AdRequest with which we target this ad</param>
        void LoadAd(AdRequest request);
    }
}
