// Stand-in for the ad SDK's platform client. No ad network is reachable, so it serves a blank test
// ad: a load succeeds, a banner's show, hide and destroy print a line, and an interstitial's show
// prints a line and, with no one there to dismiss it, opens and closes at once.
using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    internal class StandInAdClient : IGoogleMobileAdsBannerClient, IGoogleMobileAdsInterstitialClient
    {
        readonly IAdListener listener;
        string unitId;
        AdPosition position;
        bool loaded;

        public StandInAdClient(IAdListener listener) { this.listener = listener; }

        public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position) { unitId = adUnitId; this.position = position; }
        public void CreateInterstitialAd(string adUnitId) { unitId = adUnitId; }

        public void LoadAd(AdRequest request)
        {
            loaded = true;
            listener.FireAdLoaded();
        }

        public void ShowBannerView() { Console.WriteLine("Ad: banner " + unitId + " shown at " + position); }
        public void HideBannerView() { Console.WriteLine("Ad: banner " + unitId + " hidden at " + position); }
        public void DestroyBannerView()
        {
            loaded = false;
            Console.WriteLine("Ad: banner " + unitId + " removed from " + position);
        }

        public bool IsLoaded() { return loaded; }

        public void ShowInterstitial()
        {
            Console.WriteLine("Ad: interstitial " + unitId + " shown");
            listener.FireAdOpened();
            listener.FireAdClosing();
            listener.FireAdClosed();
        }

        public void DestroyInterstitial() { loaded = false; }
    }
}
