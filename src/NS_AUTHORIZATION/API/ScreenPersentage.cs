/*
 * Converts percentages of the shorter screen side into pixels; each public call re-reads
 * Screen.width and Screen.height, so results follow resizes and orientation changes. On a
 * 1920x1080 screen, 1% is 10.8 px, so PersentToPX(7) gives 75 and PersentToPX_f(7) gives 75.6.
 */
using UnityEngine;

namespace NS_AUTHORIZATION.API
{
	public static class ScreenPersentage
	{

		private static int screenSizePX=0;
		
		private static float persentToPixelProportion=0;//пропорция из расчета % => px


		//----------      ПУБЛИЧНЫЕ   МЕТОДЫ


		/// <summary>
		/// например есть UI_Rect.width = ScreenPersentage.PersentToPX(12);
		/// </summary>
		/// <returns>The to px.</returns>
		/// <param name="_persents">Persents.</param>
		public static int PersentToPX(float _persents)
		{
			CalculateProportions();

			// The int cast truncates toward zero instead of rounding.
			return (int)(_persents*persentToPixelProportion);
		}
		public static float PersentToPX_f(float _persents)
		{
			CalculateProportions();
			
			return (_persents*persentToPixelProportion);
		}



		//---------------------        ПРИВАТНЫЕ    МЕТОДЫ


		private static void InitScreenSize()
		{
			screenSizePX = Screen.height;
			
			if(Screen.width<screenSizePX)
			{
				screenSizePX = Screen.width;
			}
		}

		private static void InitPersentToPixelProportion()
		{
			float proportion = screenSizePX/100.0f;

			persentToPixelProportion=proportion;

		}
		private static void CalculateProportions()
		{
			InitScreenSize();
			InitPersentToPixelProportion();
		}

	}


}
