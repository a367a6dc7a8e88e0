/*
 * Activates either this male or female character model to match the chosen gender, then removes
 * itself. A model that does not match deactivates its GameObject. A matching model enables and
 * initialises its WingsManager and hands it and its Animator to the shared control and animator
 * scripts; it sizes wings only for the locally owned player.
 */
using UnityEngine;

using CP_PA_W;

namespace CP_PA_W
{
    public class CP_PA_W_GenreApply : MonoBehaviour
    {

        public CP_PA_W_PlayerControll playerControll;
        public CP_PA_W_PlayerAnimatorControler playerAnimatorController;
        public Animator animatorThis;
        public WingsManager wingsManagerThis;

        public bool isMashMale = true;


        public void Apply(bool globalLVarIsMale)
        {
            if (((globalLVarIsMale == false) && (isMashMale == true)) || ((globalLVarIsMale == true) && (isMashMale == false)))
            {
                gameObject.SetActive(false);
            }

            // The two tests are complementary, so exactly one branch runs.
            if (((globalLVarIsMale == true) && (isMashMale == true)) || ((globalLVarIsMale == false) && (isMashMale == false)))
            {
                wingsManagerThis.enabled = true;
                wingsManagerThis.Init();

                playerControll.windManager = wingsManagerThis;

                playerAnimatorController.animator = animatorThis;

                if (playerControll.photonView.isMine)
                {
                    playerControll.InitWingSize();
                }
            }

            // Removes only this component, not the GameObject, so Apply leaves nothing behind to
            // call again.
            Destroy(this);
        }


        // Update is called once per frame
        void Update()
        {

        }
    }
}
