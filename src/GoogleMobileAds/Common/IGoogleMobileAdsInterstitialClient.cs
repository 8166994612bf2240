namespace GoogleMobileAds.Common
{
    // Client for interstitial controls.
    internal interface IGoogleMobileAdsInterstitialClient
    {
        // Creates an interstitial ad.
        void CreateInterstitialAd(string adUnitId);

        // Loads an ad into the interstitial ad.
        void LoadAd(GoogleMobileAds.Api.AdRequest request);

        // Returns true if the interstitial has been loaded.
        bool IsLoaded();

        // Shows the interstitial if it is ready.
        void ShowInterstitial();

        // Destroys the interstitial and frees associated resources.
        void DestroyInterstitial();
    }
}
