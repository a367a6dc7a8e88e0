using UnityEngine;

namespace NS_AdMobVelvavel.DisplayMetrics_v1_COPED_FROM_LABYRINTH_GAME
{
    public static class DisplayMetrics
    {
        /// <summary>
        /// Pixels per density-independent unit: 1 at 160 dpi, and 1 where the dpi is unknown (0).
        /// </summary>
        public static float density
        {
            get
            {
                if (Screen.dpi == 0f)
                {
                    return 1f;
                }
                return Screen.dpi / 160f;
            }
        }
    }
}
