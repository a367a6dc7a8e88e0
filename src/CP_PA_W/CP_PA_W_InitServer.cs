/*
 * Connects to Photon, picks or creates a room for the current level, spawns the networked player
 * and then destroys its own GameObject. Update keeps calling ConnectUsingSettings while the
 * detailed state is PeerCreated or Disconnected, and stops once JoinedLobby is seen. On each room
 * list update it joins the first room of this level's name with fewer than 20 players, or else
 * creates a new numbered one. OnJoinedRoom spawns the player prefab near this object and makes
 * sure a PHOTON CONTAINER with the data handler exists.
 */
using UnityEngine;

using CP_PA_W;

namespace CP_PA_W
{
    public class CP_PA_W_InitServer : Photon.MonoBehaviour
    {
        /// <summary>
        /// Once true, Update stops checking, even if the connection later drops.
        /// </summary>
        private bool connected = false;

        public GameObject player = null;

        [SerializeField]
        string playerPathInResources = "PhotonForAndroid/photonPlayer";

        void Update()
        {
            if (connected == false)
            {
                if (PhotonNetwork.connectionStateDetailed.ToString() == "JoinedLobby")
                {
                    connected = true;
                }
                else if (PhotonNetwork.connectionStateDetailed.ToString() == "PeerCreated" || PhotonNetwork.connectionStateDetailed.ToString() == "Disconnected")
                {
                    PhotonNetwork.ConnectUsingSettings(Application.version);
                }
            }
        }

        void OnReceivedRoomListUpdate()
        {
            string _GameVersionForRoom = "v2";

            string roomToJoin = "";
            bool successParce = false;
            int roomCont = 0;
            int roomMaxNumber = 0;

            // Base name is the level name's first character, then "_v2_", then the rest, e.g.
            // level "Maze" gives "M_v2_aze".
            string roomGameVersionWithName = "" + Application.loadedLevelName[0] + "_" + _GameVersionForRoom + "_" + Application.loadedLevelName.Remove(0, 1);

            foreach (RoomInfo room in PhotonNetwork.GetRoomList())
            {
                roomCont++;

                Debug.Log("1)) room_name  " + room.name);

                // Only names of the form base@number take part; others are counted in roomCont but
                // otherwise ignored.
                string[] _splittedRoomname = room.name.Split('@');
                if (_splittedRoomname.Length == 2)
                {
                    int roomNumber;
                    // The highest number covers only rooms scanned before a joinable match ends
                    // the loop.
                    if (_splittedRoomname[0] == roomGameVersionWithName && int.TryParse(_splittedRoomname[1], out roomNumber) && roomNumber > roomMaxNumber)
                        roomMaxNumber = roomNumber;
                    // The first matching room under 20 players is taken at once; full rooms fall
                    // through to the create branch.
                    if (_splittedRoomname[0] == roomGameVersionWithName && room.playerCount < 20)
                    {
                        roomToJoin = room.name;
                        successParce = true;
                        break;
                    }
                }
            }

            if (successParce) //подключились к и созданной
            {
                Debug.Log("!F))joined to  " + roomToJoin + "/" + roomCont);
                PhotonNetwork.JoinRoom(roomToJoin);
            }
            else
            {

                // The suffix is one more than the count of all listed rooms or the highest listed
                // number of this name, whichever is larger, e.g. three rooms listed gives
                // "F_v2_orest@4", and a listed "F_v2_orest@6" gives "F_v2_orest@7".
                string _newRoom = roomGameVersionWithName + "@" + (Mathf.Max(roomCont, roomMaxNumber) + 1);

                Debug.Log("!Fcreated " + _newRoom);
                
                PhotonNetwork.CreateRoom(_newRoom);//созданной комнаты нет
            }
        }



        void OnJoinedRoom()
        {
            Vector3 _pos = this.transform.position;
            // Spawns at a random offset of 0 to 3 units in x and z with height unchanged, e.g.
            // origin (10,0,5) gives x 10..13 and z 5..8.
            Vector3 playerInstPosition = new Vector3(Random.Range(_pos.x, _pos.x + 3f), _pos.y, Random.Range(_pos.z, _pos.z + 3f));
            
            player = PhotonNetwork.Instantiate(playerPathInResources, playerInstPosition, Quaternion.identity, 0);

            player.name = "Player";
            player.tag = "Player";

            InitImportantData();

            // Removes the whole GameObject, which ends the connect loop in Update and this
            // object's Photon callbacks.
            Destroy(this.gameObject);
        }

        void InitImportantData()
        {
                // The name lookup keeps a single container even when several scripts reach this
                // point.
                if (GameObject.Find("PHOTON CONTAINER") == null)
                {
                    GameObject _containerFstPhotonplayer = new GameObject("PHOTON CONTAINER");
                    _containerFstPhotonplayer.AddComponent<CP_PA_W_NetworkDataHendler>();//contaner for container of photonplayer
                }
        }
    }
}
