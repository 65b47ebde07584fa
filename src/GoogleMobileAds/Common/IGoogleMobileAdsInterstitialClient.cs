using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Platform backend for full-screen ads. Check IsLoaded before calling ShowInterstitial.
    /// </summary>
    internal interface IGoogleMobileAdsInterstitialClient
    {
        // Create an interstitial ad with specified ad unit ID.
        void CreateInterstitialAd(string adUnitId);

        // Dispatch a call to load an interstitial ad.
        void LoadAd(AdRequest request);

        // Returns true if the loaded ad is currently available to show.
        bool IsLoaded();

        // Show the interstitial ad.
        void ShowInterstitial();

        // Destroy the interstitial ad and dispose of the interstitial view.
        void DestroyInterstitial();
    }
}
