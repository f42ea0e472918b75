using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Interface for a Custom Native Template that should display the resized version of
    /// its image assets.
    /// </summary>
    public interface ICustomNativeTemplateClient
    {
        /// <summary>
        /// Returns the native template ID this asset is associated with.
        /// </summary>
        /// <returns>The template ID.</returns>
        string GetTemplateId();

        /// <summary>
        /// Returns the image as an array of binary data.
        /// </summary>
        /// <returns>The image represented in bytes</returns>
        /// <param name="key">The name of the image asset.</param>
        byte[] GetImageByteArray(string key);

        /// <summary>
        /// Returns a list of available asset names.
        /// </summary>
        /// <returns>The available asset names.</returns>
        List<string> GetAvailableAssetNames();

        /// <summary>
        /// Returns the text value of the asset with the given key.
        /// </summary>
        /// <param name="key">Key.</param>
        /// <returns>The value for the given asset key.</returns>
        string GetText(string key);

        /// <summary>
        /// Performs the asset's required click action.
        /// </summary>
        /// <param name="assetName">The name of the asset to be clicked.</param>
        void PerformClick(string assetName);

        /// <summary>
        /// Records an impression event.
        /// </summary>
        void RecordImpression();
    }
}
