/*
 * Manages the Photon connection as a lazily created singleton. ConnectToServerAndRoom starts a
 * connection, and on each room list update the client joins a room named after the active scene or
 * creates it. On joining, the player prefab is spawned at the static position and rotation and
 * tagged, and a PHOTON CONTAINER with the data handler is ensured. DisconnectFromServerAndRoom
 * first saves the player's pose into those statics, so reconnecting respawns at the same spot.
 * Until a room is joined, OnGUI shows a status message with a back button, and every Photon
 * failure callback switches that message to a failure text.
 */
using UnityEngine;
using NS_AUTHORIZATION.API;
using UnityEngine.SceneManagement;

namespace PhotonForAndroid
{
    public class InitServer : Photon.MonoBehaviour
    {
        static InitServer instance;
        int maxRoomNumberCurent;
        /// <summary>
        /// Static, so the last spawned player outlives this instance; DisconnectFromServerAndRoom
        /// reads its pose.
        /// </summary>
        public static GameObject player;
        /// <summary>
        /// Per-instance guard; the name lookup below also prevents a second container across
        /// instances.
        /// </summary>
        bool wasInited_NetworkDataHendler;
        string connectInfo = string.Empty;

        /// <summary>
        /// Spawn pose for the next OnJoinedRoom, set by scene setup or saved on disconnect.
        /// </summary>
        public static Vector3 PlayerInstPosition = Vector3.zero;
        public static Vector3 PlayerInstEulersGlobal = Vector3.zero;

        /// <summary>
        /// True only while PhotonNetwork.room is set; being connected to the server or lobby alone
        /// counts as false.
        /// </summary>
        public bool Connected
        {
            get
            {
                bool _connected = true;
                if (PhotonNetwork.room == null)
                {
                    _connected = false;
                }
                return _connected;
            }
        }

        public void DisconnectFromServerAndRoom()
        {
            connectInfo = "Пауза";

            // The pose is saved only if a player was spawned; otherwise the earlier values stay.
            if (player != null)
            {
                PlayerInstPosition = player.transform.position;
                PlayerInstEulersGlobal = player.transform.eulerAngles;
            }

            PhotonNetwork.Disconnect();
        }

        public void ConnectToServerAndRoom()
        {
            connectInfo = "Подождите пожалуйста, подключаюсь";
            PhotonNetwork.ConnectUsingSettings(Application.version);
        }

        void OnGUI()
        {
            if (!Connected)
            {
                MySkinBlack.I().ApplySkin();

                // Panel is the ScreenPersentage pixel value of 100 wide by 25 high, centred by
                // subtracting half of each from the screen centre.
                int _width = ScreenPersentage.PersentToPX(100f);
                int _height = ScreenPersentage.PersentToPX(25f);
                Rect _infoRect = new Rect(Screen.width / 2 - _width / 2, Screen.height / 2 - _height / 2, _width, _height);

                MySkinBlack.I().BackgroundDraw(_infoRect);
                MySkinBlack.I().TextDraw(_infoRect, connectInfo, TextAnchor.MiddleCenter, true);

                int _buttonSize = ScreenPersentage.PersentToPX(10f);
                // Back button sits directly below the panel, flush with its left edge.
                Rect _backRect = new Rect(_infoRect.x, _infoRect.y + _infoRect.height, _buttonSize, _buttonSize);

                if (MySkinBlack.I().ButtonRect(_backRect, ResourcesPickture.GetInstance().Get_button_previous_scene()) == MySkinBlack.TouchPhaseMy.Began)
                {
                    SceneLoader.LoadScene(GUIGameManu.sceneToLoadPrev);
                }
            }
        }

        public static InitServer Instance
        {
            get
            {
                // Any first access, even from another script's OnGUI, creates a new GameObject
                // carrying this component.
                if (instance == null)
                {
                    GameObject _singletone = new GameObject("Singletone_InitServer");
                    instance = _singletone.AddComponent<InitServer>();
                }
                return instance;
            }
        }

        void OnReceivedRoomListUpdate()
        {
            string _roomName = SceneManager.GetActiveScene().name;
            bool _joined = false;

            // Matches by exact scene name only; player counts are not compared here.
            for (int i = 0; i < PhotonNetwork.GetRoomList().Length; i++)
            {
                if (PhotonNetwork.GetRoomList()[i].name == _roomName)
                {
                    PhotonNetwork.JoinRoom(_roomName);
                    _joined = true;
                    break;
                }
            }

            if (!_joined)
            {
                // Using the scene name means every client in that scene asks for the same room.
                PhotonNetwork.CreateRoom(_roomName);
            }
        }

        string ConstructRoomName()
        {
            maxRoomNumberCurent++;
            return Application.loadedLevelName + "@" + maxRoomNumberCurent;
        }

        /// <summary>
        /// Accepts "name@number" and raises the stored maximum, e.g. "Maze@7" lifts 3 to 7 so
        /// ConstructRoomName then gives "Maze@8"; other shapes log an error, and a non-numeric
        /// suffix makes int.Parse throw.
        /// </summary>
        void CalkMaxRumNumber(string _roomName)
        {
            string[] _splinedRoomName = _roomName.Split('@');
            if (_splinedRoomName.Length != 2)
            {
                Debug.LogError("splinedRoomName.Length != 2");
                return;
            }

            int _roomNumber = int.Parse(_splinedRoomName[1]);
            if (_roomNumber > maxRoomNumberCurent)
            {
                maxRoomNumberCurent = _roomNumber;
            }
        }

        void SendErrorToEmail(string _errorStr)
        {
        }

        void SendErrorToEmail_ReachedMaxCCU()
        {
            string _message = "Velvavel Reached max CCU in game " + InitServer_Settings.gameName;
        }

        void OnPhotonCreateRoomFailed(object[] codeAndMsg)
        {
            SetConnectInfoToFailed();
        }

        void OnPhotonJoinRoomFailed(object[] codeAndMsg)
        {
            SetConnectInfoToFailed();
        }

        void OnFailedToConnectToPhoton(DisconnectCause cause)
        {
            SetConnectInfoToFailed();
        }

        void OnConnectionFail(DisconnectCause cause)
        {
            SetConnectInfoToFailed();
        }

        void SetConnectInfoToFailed()
        {
            // Every non-English system language gets the second message.
            if (Application.systemLanguage == SystemLanguage.English)
            {
                connectInfo = "Connect failed.";
            }
            else
            {
                connectInfo = "Соеденится не получилось.";
            }
        }

        /// <summary>
        /// Writes one line per element; an empty array gives a fixed message instead.
        /// </summary>
        string ConsttuctErorStringFromObrArr(object[] codeAndMsg)
        {
            string _result = string.Empty;

            for (int i = 0; i < codeAndMsg.Length; i++)
            {
                _result += "codeAndMsg[" + i + "] = " + codeAndMsg[i] + "\n";
            }

            if (codeAndMsg.Length == 0)
            {
                _result = "codeAndMsg.Length <0 ";
            }

            return _result;
        }

        void OnJoinedRoom()
        {
            // Prefab path is the settings folder plus the prefab name, e.g. "PhotonForAndroid/" +
            // "photonPlayer"; rotation comes from the stored Euler angles.
            player = PhotonNetwork.Instantiate(InitServer_Settings.playerPathInResources + InitServer_Settings.playerPrefabName, PlayerInstPosition, Quaternion.Euler(PlayerInstEulersGlobal), 0);

            SetPlayerTags();

            Init_NetworkDataHendler();
        }

        void SetPlayerTags()
        {
            player.name = "Player";
            player.tag = "Player";
        }

        void Init_NetworkDataHendler()
        {
            if (!wasInited_NetworkDataHendler)
            {
                wasInited_NetworkDataHendler = true;

                if (GameObject.Find("PHOTON CONTAINER") == null)
                {
                    GameObject _containerFstPhotonplayer = new GameObject("PHOTON CONTAINER");
                    _containerFstPhotonplayer.AddComponent<CP_PA_W.CP_PA_W_NetworkDataHendler>();
                }
            }
        }
    }
}
