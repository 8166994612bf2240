using GoogleMobileAds.Api;


namespace GoogleMobileAds.Common
{
    // Client for banner controls.
    internal interface IGoogleMobileAdsBannerClient
    {
        // Creates a banner view.
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        // Loads an ad into the banner view.
        void LoadAd(AdRequest request);

        // Cause the banner view to show if it was hidden.
        void ShowBannerView();

        // Hides the banner view if it is visible.
        void HideBannerView();

        // Destroy the banner view and free associated resources.
        void DestroyBannerView();
    }
}
