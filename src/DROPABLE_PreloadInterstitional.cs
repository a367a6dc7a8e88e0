/*
 * Asks the interstitial ad singleton to preload an ad at startup.
 */
using UnityEngine;
using NS_AdMobVelvavel;

public class DROPABLE_PreloadInterstitional : MonoBehaviour
{
	void Start()
	{
        AdMobInterstitional.Instance.PreloadAd();
	}

	void Update()
	{
	
	}
}
