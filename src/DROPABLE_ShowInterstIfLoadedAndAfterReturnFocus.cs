/*
 * Shows a loaded interstitial when the scene starts, and again whenever the app regains focus
 * after more than 300 seconds away, timed from when focus was lost.
 */
using UnityEngine;
using NS_AdMobVelvavel;

public class DROPABLE_ShowInterstIfLoadedAndAfterReturnFocus : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	    AdMobInterstitional.Instance.ShowAdIfLoaded();
	
	}

    System.DateTime lastShowTime;

    void OnApplicationFocus(bool _focus)
    {
        if(!_focus)
        {
            lastShowTime = System.DateTime.Now;
            return;
        }
        
        // lastShowTime starts at DateTime.MinValue, so a focus gain with no earlier loss always
        // passes.
        if((System.DateTime.Now - lastShowTime).TotalSeconds > 300)
        {
            AdMobInterstitional.Instance.ShowAdIfLoaded();
        }    
    }
}
