namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    /// <summary>
    /// No-op client. The listener is ignored, so no ad events are ever raised.
    /// </summary>
    internal class DummyClient : IGoogleMobileAdsBannerClient, IGoogleMobileAdsInterstitialClient
    {
        public DummyClient(IAdListener listener)
        {
        }

        // Creates a Google banner ad.
        public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
        }

        // Loads a Google ad.
        public void LoadAd(AdRequest request)
        {
        }

        // Displays the banner view on the screen.
        public void ShowBannerView()
        {
        }

        // Hides the banner view from the screen.
        public void HideBannerView()
        {
        }

        // Destroys the banner view.
        public void DestroyBannerView()
        {
        }

        // Creates an interstitial.
        public void CreateInterstitialAd(string adUnitId)
        {
        }

        // Returns whether an interstitial ad has loaded.
        public bool IsLoaded()
        {
            // Reports loaded so callers go on to ShowInterstitial, which does nothing here.
            return true;
        }

        // Shows the interstitial ad.
        public void ShowInterstitial()
        {
        }

        // Destroys the interstitial ad.
        public void DestroyInterstitial()
        {
        }
    }
}
