using UnityEngine;

namespace timekiller_SKY_PATH
{
	public class DeactivateOnNoCollisionExit : MonoBehaviour 
	{

		public DeactivateOnNoCollisionExit()
		{

		}

		// Use this for initialization
		void Start () 
		{

		}
		
		// Update is called once per frame
		void Update () 
		{

		}

        /// <summary>
        /// Compares the name of the collider's GameObject, so that object itself must be named
        /// "Player", as InitServer sets it.
        /// </summary>
        void OnCollisionExit(Collision other)
        {
            if (other.collider.name == "Player")
            {
                this.gameObject.SetActive(false);
            }
        }
	}
}
