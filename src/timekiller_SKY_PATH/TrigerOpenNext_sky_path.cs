/*
 * Path pieces: each sets its parent's active state from activeOnStart at start, and a
 * Player-tagged collider entering its trigger activates the configured next object.
 */
using UnityEngine;

namespace timekiller_SKY_PATH
{
	public class TrigerOpenNext_sky_path : MonoBehaviour
	{
        [SerializeField]
        GameObject nextGoToActivate = null;
		
		[SerializeField]
		bool activeOnStart = false;
		
		void Start () 
		{
			transform.parent.transform.gameObject.SetActive(activeOnStart);
		}
		
		void OnTriggerEnter (Collider other)
		{

            if (other.gameObject.tag == "Player" && nextGoToActivate!=null)
            {
                nextGoToActivate.SetActive(true);
            }
		}
	}
}
