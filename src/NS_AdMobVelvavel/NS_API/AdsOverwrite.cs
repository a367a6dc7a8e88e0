/*
 * Holds the ad unit and test device identifiers as mutable static strings; SetTargeting writes a
 * single targeting field on AdMobAdRequestDefault.
 */
using NS_AdMobVelvavel.NS_API;

namespace NS_AdMobVelvavel.NS_API
{
    public static class Overwrite
    {
        public static void SetTargeting()
        {
            AdMobAdRequestDefault.IsMale = false;
        }
    }

    public static class Settings
    {
        public static string AdMobBannerID = "YOUR_ADMOB_BANNER_ID";
        public static string AdMobINT_ID = "YOUR_ADMOB_INTERSTITIAL_ID";

        public static string testDevice1 = "YOUR_TEST_DEVICE_ID";
        public static string testDevice2 = string.Empty;
        public static string testDevice3 = string.Empty;

    }
}
