/*
 * The static constructor works out the banner height in pixels once, as 50 times the display
 * density; the cast truncates, so density 1.5 gives 75 and density 2 gives 100. WingsManager uses
 * it to place its panel below the banner.
 */
using UnityEngine;

namespace NS_AdMobVelvavel
{
    public static class AdsSizeHelper
    {
        private const bool allwaysReturhZero = false;

        public static int Banner_HEIGHT_PIXELS;
        static AdsSizeHelper()
        {
            AdsSizeHelper.Banner_HEIGHT_PIXELS = 1;
            AdsSizeHelper.Calculate_Banner_HEIGHT_PIXELS();
        }

        private static void Calculate_Banner_HEIGHT_PIXELS()
        {
            int heightCDI = 50;
            var dp = NS_AdMobVelvavel.DisplayMetrics_v1_COPED_FROM_LABYRINTH_GAME.DisplayMetrics.density;
            AdsSizeHelper.Banner_HEIGHT_PIXELS = (int)(dp * heightCDI);
        }
    }
}
