/*
 * A pickup: when an object named "Player" enters its trigger, it plays its sound, hides and
 * disables itself, and grows the wings by one through WingsManager. FixedUpdate turns it back on
 * once 60 seconds have passed since it was turned off. Start must run before any pickup, because
 * Deactivate uses the renderer and collider it caches.
 */
using UnityEngine;

namespace CP_PA_W
{
    public class EnergyBall : Photon.MonoBehaviour
    {
        private Transform transformMy;
        private Renderer rendererMy;
        private Collider colliderMy;

        private float deactivateTime;
        int resetTime = 60;

        bool isActive = true;

        void Start()
        {
            this.transformMy = this.transform;
            this.rendererMy = this.GetComponent<Renderer>();
            this.colliderMy = this.GetComponent<Collider>();
        }



        void FixedUpdate()
        {
            // A ball taken at time 100 s becomes active again on the first physics step after 160
            // s.
            if(isActive == false && Time.time - this.deactivateTime > resetTime)
            {
                Activate();
            }
        }

        void OnTriggerEnter(Collider other)
        {
            // This compares the GameObject's name, not its tag, so only an object named exactly
            // "Player" collects the ball.
            if (other.name == "Player")
            {
                this.GetComponent<AudioSource>().Play();
                Deactivate();
                WingsManager.Instance.IncreaseSizeAndAllOther(1);
            }
        }

        public void Activate()
        {
            this.isActive = true;
            this.colliderMy.enabled = true;
            this.rendererMy.enabled = true;
        }

        public void Deactivate()
        {
            deactivateTime = Time.time;
            this.isActive = false;
            this.colliderMy.enabled = false;
            this.rendererMy.enabled = false;
        }
    }
}
