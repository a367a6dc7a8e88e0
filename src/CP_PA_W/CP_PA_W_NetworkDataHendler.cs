using UnityEngine;

namespace CP_PA_W
{
    /// <summary>
    /// Lives on "PHOTON CONTAINER". Reads the "type%data&amp;" messages another player's sender
    /// queued and applies them to that player's copy.
    /// </summary>
    public class CP_PA_W_NetworkDataHendler : MonoBehaviour
    {
        private static CP_PA_W_NetworkDataHendler instance;
        public static CP_PA_W_NetworkDataHendler Instance
        {
            get
            {
                return instance;
            }
        }

        void Awake()
        {
            instance = this;
        }

        public void AddReseivedString(string _data, GameObject _player, CP_PA_W_PlayerControll _playerControll)
        {
            foreach (string message in _data.Split(new char[] { '&' }, System.StringSplitOptions.RemoveEmptyEntries))
            {
                string[] typeAndData = message.Split(new char[] { '%' }, 2);

                switch ((CP_PA_W_DataSendTypes)int.Parse(typeAndData[0]))
                {
                    case CP_PA_W_DataSendTypes.PLAYER_POS_AND_EULER:
                        CP_PA_W_PackerPPPEEE.RePack(typeAndData[1]);
                        _playerControll.transformLerp.SetTarget(CP_PA_W_PackerPPPEEE.Position, CP_PA_W_PackerPPPEEE.Eulers);
                        break;

                    case CP_PA_W_DataSendTypes.WINGS_ON:
                        _playerControll.windManager.SimulateWinding = true;
                        break;

                    case CP_PA_W_DataSendTypes.WINGS_OFF:
                        _playerControll.windManager.SimulateWinding = false;
                        _playerControll.windManager.IsActive = false;
                        break;

                    case CP_PA_W_DataSendTypes.PLAYER_ANIMATION:
                        _player.GetComponent<CP_PA_W_PlayerAnimatorControler>().PlayAnimation(
                            (CP_PA_W_PlayerAnimatorControler.EnAnimations)int.Parse(typeAndData[1]));
                        break;
                }
            }
        }
    }
}
