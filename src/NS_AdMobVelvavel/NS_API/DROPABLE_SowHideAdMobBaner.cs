/*
 * On start, shows or hides the banner ad according to isActive, then removes this component.
 */
using UnityEngine;
using NS_AdMobVelvavel;

namespace NS_AdMobVelvavel.NS_API
{
	public class DROPABLE_SowHideAdMobBaner : MonoBehaviour
	{
		public bool isActive = true;
		void Start()
		{
			if(isActive)
			{
				AdMobVelvavelBanner.Instance.Show();
			}
			else
			{
				AdMobVelvavelBanner.Instance.Hide();
			}
			Destroy(this);
		}
	}
}
