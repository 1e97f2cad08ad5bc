/*
 * Contract for a platform interstitial client: create it for one ad unit, load it with a request,
 * ask whether loading has finished, then show or destroy it.
 */
namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    /// <summary>
    /// Represents a native client.
    /// </summary>
    internal interface IGoogleMobileAdsInterstitialClient
    {
        void CreateInterstitialAd(string adUnitId);

        void LoadAd(AdRequest request);

        bool IsLoaded();

        void ShowInterstitial();

        void DestroyInterstitial();
    }
}
