/*
 * Turns the assigned Animator on at start, off after 0.1 seconds and on again after 1 second.
 * Invoke finds both methods by their string names, so renaming them silently stops the sequence.
 */
using UnityEngine;

namespace CP_PA_W
{
    public class CP_PA_W_DelayAnimAtorActivation : MonoBehaviour
    {
        public Animator animaotorToAct;

        void Start()
        {
            this.EnableAnimator();
            this.Invoke("DisableAnimator", 0.1f);
            this.Invoke("EnableAnimator", 1.0f);
        }

        void EnableAnimator()
        {
            this.animaotorToAct.enabled = true;
        }

        void DisableAnimator()
        {
            this.animaotorToAct.enabled = false;
        }

        void Update()
        {

        }
    }
}
