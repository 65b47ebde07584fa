using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Platform backend for banner ads. DestroyBannerView ends the view's use.
    /// </summary>
    internal interface IGoogleMobileAdsBannerClient
    {
        // Create a banner view with specified ad unit ID, ad size, and position.
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        // Dispatch a call to load a banner ad.
        void LoadAd(AdRequest request);

        // Show the banner ad.
        void ShowBannerView();

        // Hide the banner ad.
        void HideBannerView();

        // Destroy the banner ad and dispose of the banner view.
        void DestroyBannerView();
    }
}
