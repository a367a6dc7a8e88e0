using GoogleMobileAds.Common;
using NS_AdMobVelvavel.NS_API;

namespace NS_AdMobVelvavel
{
    /// <summary>
    /// Interstitial over the project's ad client; PreloadAd must run before ShowAdIfLoaded shows
    /// anything.
    /// </summary>
    public class AdMobInterstitional
    {
        private static AdMobInterstitional instance;
        public static AdMobInterstitional Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new AdMobInterstitional();
                }
                return instance;
            }
        }

        private IGoogleMobileAdsInterstitialClient client;

        public void PreloadAd()
        {
            client = new DummyClient(null);
            client.CreateInterstitialAd(Settings.AdMobINT_ID);
            client.LoadAd(AdMobAdRequestDefault.Create());
        }

        public void ShowAdIfLoaded()
        {
            if (client != null && client.IsLoaded())
            {
                client.ShowInterstitial();
            }
        }
    }
}
