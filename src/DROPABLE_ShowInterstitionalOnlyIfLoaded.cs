using UnityEngine;
using NS_AdMobVelvavel;

public class DROPABLE_ShowInterstitionalOnlyIfLoaded : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
        AdMobInterstitional.Instance.ShowAdIfLoaded();
        // Removes only this component after one attempt, leaving its GameObject.
        Destroy(this);
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
