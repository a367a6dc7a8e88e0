using UnityEngine;
using System;

using PhotonForAndroid;

//-----------------------------------------------
// - placed on scene objct
// - you can set some of the settings here
// - you drag it scene into scene using Unidty editor
//-----------------------------------------------
public class DROPABLE_InitServer : Photon.MonoBehaviour
{
    // Здесь можно ставить альтернативное имя префаба игрока в зависимост от типа игры или переменный которые поменял пользователь в настройках игры
    [SerializeField]
	string playerPathInResources = "PhotonForAndroid/";

	[SerializeField]
	string playerPrefabName = "photonPlayer";
	
	[SerializeField]
	int maxPlayersCount = 14; //as in tps

    /// <summary>
    /// Half-extents of the random spawn area around this object. Y is 0, so the spawn height equals
    /// this object's height. For example, an object at x = 10 spawns at x between 8.7 and 11.3.
    /// </summary>
    Vector3 instantiateRandomness = new Vector3(1.3f, 0, 1.3f);

	void Start () 
	{        
		Vector3 _dropableObjPosition = transform.position;
		
		Vector3 _playerInstPosition = new Vector3(UnityEngine.Random.Range(_dropableObjPosition.x - instantiateRandomness.x, _dropableObjPosition.x + instantiateRandomness.x), 
			                                      _dropableObjPosition.y + instantiateRandomness.y,
			                                      UnityEngine.Random.Range(_dropableObjPosition.z - instantiateRandomness.x, _dropableObjPosition.z + instantiateRandomness.z));

		// Must be set before ConnectToServerAndRoom, because InitServer.OnJoinedRoom reads these
		// values when it instantiates the player.
		PhotonForAndroid.InitServer.PlayerInstPosition = _playerInstPosition; 
		
		PhotonForAndroid.InitServer.PlayerInstEulersGlobal = transform.eulerAngles;
		
		//установка параметров
		InitServer_Settings.playerPathInResources =playerPathInResources;
		// Settings are copied into the static class before connecting, since InitServer builds the
		// prefab path from them on join.
		InitServer_Settings.playerPrefabName =  playerPrefabName;
	    InitServer_Settings.maxPlayersCount = maxPlayersCount;
		
		//initialization
        PhotonForAndroid.InitServer.Instance.ConnectToServerAndRoom();
	}

    void OnApplicationFocus(bool _focus)
    {
        // Focus changes are ignored in the Windows editor and while the on-screen keyboard is
        // shown, so showing the keyboard does not cause a disconnect.
        if (Application.platform != RuntimePlatform.WindowsEditor && TouchScreenKeyboard.visible == false)
        {
            if (!_focus)
            {
                // DisconnectFromServerAndRoom stores the player's pose, so the reconnect in the
                // else branch respawns the player where they stood.
                PhotonForAndroid.InitServer.Instance.DisconnectFromServerAndRoom();
            }
            else
            {
                PhotonForAndroid.InitServer.Instance.ConnectToServerAndRoom();
            }
        }
    }
}
