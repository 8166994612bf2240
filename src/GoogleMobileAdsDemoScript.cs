/*
 * Keeps one ad manager alive across scenes. Awake destroys any second copy and marks the first to
 * survive scene loads, and Start loads a bottom banner and two interstitials. Public methods let
 * UI buttons show or hide the banners, show an interstitial once it has loaded, and open store
 * pages. When either interstitial is closing, closed or leaves the app, both interstitial objects
 * are destroyed and requested again, so a fresh ad is loading for the next show.
 */
using UnityEngine;
using UnityEngine.UI;

using System.Collections;
using GoogleMobileAds.Api;


public class GoogleMobileAdsDemoScript : MonoBehaviour
{
    /// <summary>
    /// Bottom banner, created once in Start and then only shown or hidden.
    /// </summary>
    private BannerView bannerView;
    /// <summary>
    /// Top banner, rebuilt on every showBT.
    /// </summary>
    private BannerView bannerViewTop;
    private InterstitialAd interstitial;
    private InterstitialAd interstitialVideo;
    // Use this for initialization
    void Start()
    {
        RequestBanner();
        RequestInterstitial();
        RequestInterstitialVideo();
    }
    /// <summary>
    /// Set by the first instance to reach Awake; other scripts reach the manager through Instance.
    /// </summary>
    static GoogleMobileAdsDemoScript instance = null;
   

    public static GoogleMobileAdsDemoScript Instance
    {
        get { return instance; }
    }
    void Awake()
    {
        // A copy that arrives with a later scene load is destroyed with its GameObject, so the
        // surviving instance keeps its loaded ads.
        if (instance != null && instance != this)
        {
            Destroy(this.gameObject);
            return;
        }
        else
        {
            instance = this;
        }
        DontDestroyOnLoad(this.gameObject);
    }
   
    
    /// <summary>
    /// Passes the store page address to Application.OpenURL.
    /// </summary>
    public void RateUsLink()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.snowplowtruck");
    }

    public void MoreGamesLink()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
    }


    public void showB()
    {
      
        // bannerView is created in Start, so this needs Start to have run.
        bannerView.Show();
        
    }
    public void showBT()
    {
        // Each call destroys the previous top banner and builds and loads a new one, so at most
        // one top banner exists.
        RequestBannertop();
        bannerViewTop.Show();
        
    }
    public void HideBT()
    {
        
        // bannerViewTop exists only after showBT has run at least once.
        bannerViewTop.Hide();
    }

    public void HideBannerAds()
	{
		bannerView.Hide();
    }


    public void showI()
    {
        ShowInterstitial();
    }

    public void showIV()
    {
        ShowInterstitialVideo();
    }

   /// <summary>
   /// Waits two seconds and returns without showing anything.
   /// </summary>
   IEnumerator DisplayInterstitial()
    {
        yield return new WaitForSeconds(2f);
        
    }
    IEnumerator DisplayInterstitialVideo()
    {
       
        yield return new WaitForSeconds(2f);
        
    }
    //---Video---
    private void RequestInterstitialVideo()
    {
        // Shares the unit id and every handler with RequestInterstitial, so both interstitials
        // report through the same callbacks.
        string adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";

        // Initialize an InterstitialAd.
        interstitialVideo = new InterstitialAd(adUnitId);

        // Called when an ad request has successfully loaded.
        interstitialVideo.AdLoaded += HandleInterstitialLoaded;
        // Called when an ad request failed to load.
        interstitialVideo.AdFailedToLoad += HandleInterstitialFailedToLoad;
        // Called when an ad is shown.
        interstitialVideo.AdOpened += HandleInterstitialOpened;
        // Called when the ad is closed.
        interstitialVideo.AdClosing += HandleInterstitialClosing;

        interstitialVideo.AdClosed += HandleInterstitialClosed;
        // Called when the ad click caused the user to leave the application.
        interstitialVideo.AdLeftApplication += HandleInterstitialLeftApplication;

        // Loading starts as soon as the object is created, so the ad can be ready for a later
        // showIV.
        interstitialVideo.LoadAd(createAdRequest());
    }

    //----Video code end

    private void RequestBanner()
    {
        string adUnitId = "YOUR_BANNER_AD_UNIT_ID";

        // SmartBanner fits the banner to the screen width, and AdPosition.Bottom anchors it to the
        // bottom edge.
        bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Bottom);
		
        bannerView.AdLoaded += HandleAdLoaded;
        bannerView.AdFailedToLoad += HandleAdFailedToLoad;
        bannerView.AdOpened += HandleAdOpened;
        bannerView.AdClosing += HandleAdClosing;
        bannerView.AdClosed += HandleAdClosed;
        bannerView.AdLeftApplication += HandleAdLeftApplication;

        // Loading starts at once; HandleAdLoaded or HandleAdFailedToLoad logs the outcome.
        bannerView.LoadAd(createAdRequest());
    }
    private void RequestBannertop()
    {
        string adUnitId = "YOUR_BANNER_AD_UNIT_ID";

        if (bannerViewTop != null)
            bannerViewTop.Destroy();
        bannerViewTop = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Top);

        bannerViewTop.AdLoaded += HandleAdLoaded;
        bannerViewTop.AdFailedToLoad += HandleAdFailedToLoad;
        bannerViewTop.AdOpened += HandleAdOpened;
        bannerViewTop.AdClosing += HandleAdClosing;
        bannerViewTop.AdClosed += HandleAdClosed;
        bannerViewTop.AdLeftApplication += HandleAdLeftApplication;

        bannerViewTop.LoadAd(createAdRequest());
    }

    private void RequestInterstitial()
    {
        string adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";

        // Initialize an InterstitialAd.
        interstitial = new InterstitialAd(adUnitId);

        // Called when an ad request has successfully loaded.
        interstitial.AdLoaded += HandleInterstitialLoaded;
        // Called when an ad request failed to load.
        interstitial.AdFailedToLoad += HandleInterstitialFailedToLoad;
        // Called when an ad is shown.
        interstitial.AdOpened += HandleInterstitialOpened;
        // Called when the ad is closed.
        interstitial.AdClosing += HandleInterstitialClosing;
        interstitial.AdClosed += HandleInterstitialClosed;
        // Called when the ad click caused the user to leave the application.
        interstitial.AdLeftApplication += HandleInterstitialLeftApplication;

        interstitial.LoadAd(createAdRequest());
    }

    // Returns an ad request with custom ad targeting.
    private AdRequest createAdRequest()
    {

        // Every banner and interstitial load uses this same request, which registers the simulator
        // and one other device as test devices and adds fixed targeting values.
        return new AdRequest.Builder().AddTestDevice(AdRequest.TestDeviceSimulator).AddTestDevice("0123456789ABCDEF0123456789ABCDEF").AddKeyword("game").SetGender(Gender.Male).SetBirthday(new System.DateTime(1985, 1, 1)).TagForChildDirectedTreatment(false).AddExtra("color_bg", "9B30FF").Build();

    }

    private void ShowInterstitial()
    {
        // If the ad has not finished loading, nothing is shown and a message is logged; no new
        // request is started here.
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
        else
        {
            print("Interstitial is not ready yet.");
        }
    }
   

    private void ShowInterstitialVideo()
    {
        if (interstitialVideo.IsLoaded())
        {
            interstitialVideo.Show();
        }
        else
        {
            print("Interstitial is not ready yet.");
        }
    }

    #region Banner callback handlers

    /// <summary>
    /// The banner handlers only log, and both banners share them.
    /// </summary>
    public void HandleAdLoaded(object sender, System.EventArgs args)
    {
        print("HandleAdLoaded event received.");

      
    }

    public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print("HandleFailedToReceiveAd event received with message: " + args.Message);

        
    }

    public void HandleAdOpened(object sender, System.EventArgs args)
    {
        print("HandleAdOpened event received");

        

    }

    private void HandleAdClosing(object sender, System.EventArgs args)
    {
        print("HandleAdClosing event received");
       

    }

    public void HandleAdClosed(object sender, System.EventArgs args)
    {
        print("HandleAdClosed event received");

       
    }

    public void HandleAdLeftApplication(object sender, System.EventArgs args)
    {
        print("HandleAdLeftApplication event received");

        
    }
    #endregion

    #region Interstitial callback handlers

    public void HandleInterstitialLoaded(object sender, System.EventArgs args)
    {
        print("HandleInterstitialLoaded event received.");
    }

    public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print("HandleInterstitialFailedToLoad event received with message: " + args.Message);
    }



    // Called when an ad opens an overlay that covers the screen.
    public void HandleInterstitialOpened(object sender, System.EventArgs args)
    {
        print("HandleInterstitialOpened event received");
    }

    /// <summary>
    /// sender is not checked, so an event from either interstitial replaces both of them.
    /// </summary>
    void HandleInterstitialClosing(object sender, System.EventArgs args)
    {
        print("HandleInterstitialClosing event received");
        interstitial.Destroy();
        interstitialVideo.Destroy();
        RequestInterstitial();
        RequestInterstitialVideo();

    }

    // Called when the ad is closed.
    public void HandleInterstitialClosed(object sender, System.EventArgs args)
    {
        print("HandleInterstitialClosed event received");
        // Same rebuild as HandleInterstitialClosing: each old ad is destroyed before its field
        // receives the new request.
        interstitial.Destroy();
        interstitialVideo.Destroy();
        RequestInterstitial();
        RequestInterstitialVideo();
    }

    // Called when the ad click caused the user to leave the application.
    public void HandleInterstitialLeftApplication(object sender, System.EventArgs args)
    {
        print("HandleInterstitialLeftApplication event received");
        interstitial.Destroy();
        interstitialVideo.Destroy();
        RequestInterstitial();
        RequestInterstitialVideo();
    }
    #endregion


}
