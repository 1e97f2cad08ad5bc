/*
 * Contract that a platform-specific banner implementation fulfils: create the view for one ad unit
 * with a size and position, load an ad from a request, then show, hide or destroy it.
 */
namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    /// <summary>
    /// Represents a banner ad native client.
    /// </summary>
    internal interface IGoogleMobileAdsBannerClient
    {
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        void LoadAd(AdRequest request);

        void ShowBannerView();

        void HideBannerView();

        void DestroyBannerView();
    }
}
