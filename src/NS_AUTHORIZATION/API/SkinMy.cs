/*
 * Builds the IMGUI skin used by the authorization screen: white labels, and centered buttons whose
 * font size is 7% of the shorter screen side. That font size is fixed when the constructor runs.
 * The GUISkin is created on the first Get call and then reused, with initAutoFlag guarding against
 * a second build.
 */
using UnityEngine;
using NS_AUTHORIZATION.API;

namespace NS_AUTHORIZATION.API
{
	class SkinMy
	{
		GUISkin skinMy;
		int fontSizePx;
		Texture2D textureButton;
        public Texture2D txBackground;

		public SkinMy()
		{
			fontSizePx = ScreenPersentage.PersentToPX(7f);
            
            // A one-pixel texture that GUI.DrawTexture stretches to fill a rectangle with one
            // solid color.
            txBackground = new UnityEngine.Texture2D(1,1,TextureFormat.ARGB32,false);
            txBackground.SetPixel(0,0,new UnityEngine.Color(39/255f,50/255f,56/255f,1f));
            txBackground.Apply();

        }

        bool initAutoFlag=false;//кастыль Unity для GetStyle
		void InitAutoflag()
		{
            if (initAutoFlag==true)
                return;

			skinMy = ScriptableObject.CreateInstance<GUISkin>();
			
			//TEXT PROPERTIES
			skinMy.label.fontSize=fontSizePx;
			skinMy.label.richText=true;
			skinMy.label.normal.textColor = Color.white;
			
			//BUTTON PROPERTIES
			
			skinMy.button.fontSize=fontSizePx;
			skinMy.button.alignment=TextAnchor.MiddleCenter;
			skinMy.button.normal.textColor = Color.white; 
			
			//кастыль для гуйной кнопки
            // Создаем фон кнопки
			textureButton = new Texture2D(4,4,TextureFormat.ARGB32,false);



			// The 4x4 button texture has a one-pixel transparent rim around a filled 2x2 centre.
			Color transp = new Color(0,0,0,0);
			Color fon = new Color(57/255f,66/255f,73/255f);
			textureButton.SetPixel (0,0,transp);
			textureButton.SetPixel (0,1,transp);
			textureButton.SetPixel (0,2,transp);
			textureButton.SetPixel (0,3,transp);
			
			textureButton.SetPixel (1,0,transp);
			textureButton.SetPixel (1,1,fon);
			textureButton.SetPixel (1,2,fon);
			textureButton.SetPixel (1,3,transp);
			
			textureButton.SetPixel (2,0,transp);
			textureButton.SetPixel (2,1,fon);
			textureButton.SetPixel (2,2,fon);
			textureButton.SetPixel (2,3,transp);
			
			textureButton.SetPixel (3,0,transp);
			textureButton.SetPixel (3,1,transp);
			textureButton.SetPixel (3,2,transp);
			textureButton.SetPixel (3,3,transp);
			
			textureButton.Apply();

			skinMy.button.border = new RectOffset(2,2,2,2);
			// The same texture serves normal, active and hover, so the button looks the same when
			// pressed or hovered.
			skinMy.button.normal.background = textureButton;
			skinMy.button.active.background = textureButton;
			skinMy.button.hover.background = textureButton;


            initAutoFlag=true;
        }

		
		public GUISkin Get()
		{
			InitAutoflag();
			
			return skinMy;
		}
	}
}
