using UnityEngine;

namespace timekiller_SKY_PATH
{
    /// <summary>
    /// Empty Start and Update; the component has no effect.
    /// </summary>
    public class PlaneManager : MonoBehaviour
    {

        // Use this for initialization
        void Start()
        {

        }

        // Update is called once per frame
        void Update()
        {

        }
    }
}
