// Stand-in for the ad SDK's Api: banner and interstitial ads, the ad request and its builder.
// No ad network is reachable here, so each ad works through StandInAdClient, which serves a blank
// test ad.
using System;
using System.Collections.Generic;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message { get; set; }
    }

    public class AdRequest
    {
        public const string TestDeviceSimulator = "SIMULATOR";
        public List<string> TestDevices { get; private set; }
        public List<string> Keywords { get; private set; }

        public class Builder
        {
            readonly AdRequest request = new AdRequest { TestDevices = new List<string>(), Keywords = new List<string>() };
            public Builder AddTestDevice(string deviceId) { request.TestDevices.Add(deviceId); return this; }
            public Builder AddKeyword(string keyword) { request.Keywords.Add(keyword); return this; }
            /// <summary>
            /// Gender, birthday, the child-directed tag and extras are dropped in this stub and
            /// never reach the request, unlike the SDK's builder, which stores them on the
            /// AdRequest.
            /// </summary>
            public Builder SetGender(Gender gender) { return this; }
            public Builder SetBirthday(DateTime birthday) { return this; }
            public Builder TagForChildDirectedTreatment(bool tag) { return this; }
            public Builder AddExtra(string key, string value) { return this; }
            public AdRequest Build() { return request; }
        }
    }

    // The events that both kinds of ad raise, fired through IAdListener.
    public abstract class AdEvents : IAdListener
    {
        public event EventHandler<EventArgs> AdLoaded, AdOpened, AdClosing, AdClosed, AdLeftApplication;
        public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;

        void IAdListener.FireAdLoaded() { AdLoaded?.Invoke(this, EventArgs.Empty); }
        void IAdListener.FireAdFailedToLoad(string message) { AdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = message }); }
        void IAdListener.FireAdOpened() { AdOpened?.Invoke(this, EventArgs.Empty); }
        void IAdListener.FireAdClosing() { AdClosing?.Invoke(this, EventArgs.Empty); }
        void IAdListener.FireAdClosed() { AdClosed?.Invoke(this, EventArgs.Empty); }
        void IAdListener.FireAdLeftApplication() { AdLeftApplication?.Invoke(this, EventArgs.Empty); }
    }

    public class BannerView : AdEvents
    {
        readonly IGoogleMobileAdsBannerClient client;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            // Each ad here gets a client that loads at once with no network, so AdLoaded fires
            // inside LoadAd; in the SDK a load completes later and may fail.
            client = new StandInAdClient(this);
            client.CreateBannerView(adUnitId, adSize, position);
        }

        public void LoadAd(AdRequest request) { client.LoadAd(request); }
        public void Show() { client.ShowBannerView(); }
        public void Hide() { client.HideBannerView(); }
        public void Destroy() { client.DestroyBannerView(); }
    }

    public class InterstitialAd : AdEvents
    {
        readonly IGoogleMobileAdsInterstitialClient client;

        public InterstitialAd(string adUnitId)
        {
            client = new StandInAdClient(this);
            client.CreateInterstitialAd(adUnitId);
        }

        public void LoadAd(AdRequest request) { client.LoadAd(request); }
        public bool IsLoaded() { return client.IsLoaded(); }
        public void Show() { client.ShowInterstitial(); }
        public void Destroy() { client.DestroyInterstitial(); }
    }
}
