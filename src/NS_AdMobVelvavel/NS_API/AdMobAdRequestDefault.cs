using GoogleMobileAds.Api;

namespace NS_AdMobVelvavel.NS_API
{
    public static class AdMobAdRequestDefault
    {
        public static bool IsMale = true;

        /// <summary>
        /// Applies the targeting of Overwrite and the test devices of Settings.
        /// </summary>
        public static AdRequest Create()
        {
            Overwrite.SetTargeting();
            AdRequest.Builder builder = new AdRequest.Builder();
            foreach (string device in new string[] { Settings.testDevice1, Settings.testDevice2, Settings.testDevice3 })
            {
                if (device != string.Empty)
                {
                    builder.AddTestDevice(device);
                }
            }
            return builder.SetGender(IsMale ? Gender.Male : Gender.Female).Build();
        }
    }
}
