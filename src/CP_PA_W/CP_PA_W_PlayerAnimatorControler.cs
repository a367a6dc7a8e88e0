/*
 * Drives the local avatar's animator from a small set of states and mirrors them to other clients.
 * PlayAnimation clears every animator bool and then sets at most one, so only one state is active
 * at a time; IDLE leaves them all off. PlayAnimationAndSendViaPhoton plays the state locally and
 * queues its enum integer as a PLAYER_ANIMATION message. The static Instance is set only on the
 * client that owns the PhotonView, so it stays null until an owned avatar has run Start.
 */
using UnityEngine;

namespace CP_PA_W
{
    public class CP_PA_W_PlayerAnimatorControler : Photon.MonoBehaviour
    {
        private static CP_PA_W_PlayerAnimatorControler instance;
        public static CP_PA_W_PlayerAnimatorControler Instance
        {
            get
            {
                return instance;
            }
        }

        public Animator animator;

        /// <summary>
        /// Each member's integer is what goes over the network, from WALK = 0 to RUN = 5, so
        /// inserting or reordering members changes what receivers decode.
        /// </summary>
        public enum EnAnimations
        {
            WALK,
            IDLE,
            CLAMPING,
            HELLO,
            SLEEPING,
            RUN
        }



        void Start()
        {
            if (this.photonView.isMine)
            {
                instance = this;
            }
        }

        public void PlayAnimationAndSendViaPhoton(EnAnimations _enAnimation)
        {
            this.PlayAnimation(_enAnimation);
            SendToMarionetkaByNetwork(_enAnimation);
        }

        public void PlayAnimation(EnAnimations _enAnimations)
        {
            // Every flag is reset first so that switching, for example, from RUN to HELLO doesn't
            // leave "run" still true alongside "hello".
            this.animator.SetBool("move", false);
            this.animator.SetBool("claping", false);
            this.animator.SetBool("hello", false);
            this.animator.SetBool("sleeping", false);
            this.animator.SetBool("run", false);
            switch (_enAnimations)
            {
                case EnAnimations.CLAMPING:
                    this.animator.SetBool("claping", true);
                    break;
                case EnAnimations.IDLE:
                    break;
                case EnAnimations.WALK:
                    this.animator.SetBool("move", true);
                    break;
                case EnAnimations.HELLO:
                    this.animator.SetBool("hello", true);
                    break;
                case EnAnimations.SLEEPING:
                    this.animator.SetBool("sleeping", true);
                    break;
                case EnAnimations.RUN:
                    this.animator.SetBool("run", true);
                    break;
            }
        }

        private void SendToMarionetkaByNetwork(EnAnimations _enAnimations)
        {
            // RUN is sent as the string "5", which SendDataByType turns into the PLAYER_ANIMATION
            // type integer followed by "%5&".
            CP_PA_W_NetworkDataSender.SendDataByType(
            CP_PA_W_DataSendTypes.PLAYER_ANIMATION,
            ((int)_enAnimations) + string.Empty);
        }
    }
}
