namespace GoogleMobileAds.Common
{
    // Interface to receive ad events.
    internal interface IAdListener
    {
        // Called when an add has loaded.
        void FireAdLoaded();

        // Called when an ad fails to load.
        void FireAdFailedToLoad(string message);

        // Called when an ad opens an overlay that covers the screen.
        void FireAdOpened();

        // Called when an ad is about to close and return to the app.
        void FireAdClosing();

        // Called when an ad is closed and control has returned to the app.
        void FireAdClosed();

        // Called when an ad has left the application; for example, to load an
        // ad in the browser.
        void FireAdLeftApplication();
    }
}
