/*
 * Queues typed messages in one shared static string and sends that string through Photon's
 * serialization callback. Each message is the integer of its type, a '%', the payload and a '&'.
 * When writing, a packed position and euler record is appended first if movement was flagged, then
 * the whole buffer is sent and cleared. When reading, the received string goes to the data handler
 * along with this object and its player controller. Start must run first, because it makes the
 * PhotonView observe this component.
 */
using UnityEngine;


namespace CP_PA_W
{
    public class CP_PA_W_NetworkDataSender : MonoBehaviour
    {
        private GameObject mainPlayerThis;
        private CP_PA_W_PlayerControll playerControllthis;


        public static bool SendPosAndRotRegular = false;

        void Start()
        {
            this.mainPlayerThis = this.gameObject;
            this.playerControllthis = this.GetComponent<CP_PA_W_PlayerControll>();
            PhotonView pHView = this.gameObject.GetComponent<PhotonView>();
            pHView.synchronization = ViewSynchronization.ReliableDeltaCompressed;
            // Photon calls OnPhotonSerializeView only on the component the view observes, so
            // without this nothing is sent or received here.
            pHView.observed = this;
        }
        
        void OnPhotonSerializeView(PhotonStream stream, PhotonMessageInfo info)
        {
            if (stream.isWriting)
            {
                if(SendPosAndRotRegular)
                {
                    RegularSendingByNetwork();
                }

                stream.SendNext(PhotonForAndroid.GlobalLevelVars.stringToSendBN);
                // The buffer is cleared only after it is sent, so every message queued between two
                // serialization calls travels together in one string, and each goes out once.
                PhotonForAndroid.GlobalLevelVars.stringToSendBN = string.Empty;
            }
            else
            {
                CP_PA_W_NetworkDataHendler.Instance.AddReseivedString((string)stream.ReceiveNext(), this.mainPlayerThis, this.playerControllthis);
            }
        }

        public void RegularSendingByNetwork()
        {
            CP_PA_W_NetworkDataSender.SendDataByType(
                CP_PA_W_DataSendTypes.PLAYER_POS_AND_EULER,
                CP_PA_W_PackerPPPEEE.Pack(this.mainPlayerThis)
                );
            // The flag is cleared so the next position record is packed only after
            // PlayerControll's FixedUpdate sees nonzero velocity again.
            SendPosAndRotRegular = false;
        }

        public static void SendDataByType(CP_PA_W_DataSendTypes _type, string _data = "")
        {
            // For example, a type whose integer is 3 with data "1" appends "3%1&" to whatever is
            // already queued.
            PhotonForAndroid.GlobalLevelVars.stringToSendBN += (int)_type + string.Empty;

            PhotonForAndroid.GlobalLevelVars.stringToSendBN += "%";
            PhotonForAndroid.GlobalLevelVars.stringToSendBN += _data;
            PhotonForAndroid.GlobalLevelVars.stringToSendBN += "&";
        }



        public static void SendDataByType(CP_PA_W_DataSendTypes _type, int _data)
        {
            PhotonForAndroid.GlobalLevelVars.stringToSendBN += (int)_type + string.Empty;

            PhotonForAndroid.GlobalLevelVars.stringToSendBN += "%";
            PhotonForAndroid.GlobalLevelVars.stringToSendBN += _data.ToString();
            PhotonForAndroid.GlobalLevelVars.stringToSendBN += "&";
        }



        public static void SendDataByType(CP_PA_W_DataSendTypes _type, float _data)
        {
            PhotonForAndroid.GlobalLevelVars.stringToSendBN += (int)_type + string.Empty;

            PhotonForAndroid.GlobalLevelVars.stringToSendBN += "%";
            PhotonForAndroid.GlobalLevelVars.stringToSendBN += _data.ToString();
            PhotonForAndroid.GlobalLevelVars.stringToSendBN += "&";
        }

    }
}
