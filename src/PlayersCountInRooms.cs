/*
 * A lazily created singleton. On Start it disconnects from Photon and reconnects, then reports
 * player counts from the Photon room list by matching part of a room name. The callbacks for
 * failed room creation, joining or connection only log an error.
 */
using UnityEngine;
using System.Collections.Generic;

public class PlayersCountInRooms : Photon.MonoBehaviour {
	public static PlayersCountInRooms instance;
	
	public static PlayersCountInRooms GetInstance()
	{
		// The first call creates a GameObject carrying this component; later calls return that
		// one.
		if (instance == null) {
			GameObject gameObjectMy = new GameObject("Singletone_PlayersCountInRooms");
			instance = gameObjectMy.AddComponent<PlayersCountInRooms>();
		}
		return instance;
	}

	List<Parameters> roomParametersList = new List<Parameters>();
	
	public class Parameters{
		public int playersCount;
		private string romName;
		public string GetRoomName(){
			return romName;
		}
	}
	
	float lastTime;
	
	public int GetPlayersCountBySceneNameForPfogramers(string inSceneNameForProgramers){
		// Returns the count of the first room in list order whose name contains the given text, or
		// 0 when none match or the list is empty.
		foreach (RoomInfo room in PhotonNetwork.GetRoomList()) {
			if (room.name.Contains(inSceneNameForProgramers)){ return room.playerCount; }
		}
		return 0;
	}
	
	void Start(){
		PhotonNetwork.Disconnect();
		ConnectToServerAndRoom();
	}
	
	void Update(){
		if(Time.time-lastTime>5){
			lastTime=Time.time;
		}
	}
	
	void SetOnlineCountersToZero () {
		roomParametersList.Clear();
	}
	
	public void ConnectToServerAndRoom(){
			// Skips connecting when the client is already in the lobby; passing
			// Application.version as the game version keeps builds with different versions apart
			// on Photon.
			if (PhotonNetwork.connectionStateDetailed != ClientState.JoinedLobby) { 
			PhotonNetwork.ConnectUsingSettings(Application.version);
		}
	}

	void OnReceivedRoomListUpdate () {
	}
	void OnJoinedRoom() {
	}
	void OnPhotonCreateRoomFailed(object[] codeAndMsg) {
		Debug.LogError("OnConnectionFail");
	}
	void OnPhotonJoinRoomFailed(object[] codeAndMsg) {
		Debug.LogError("OnConnectionFail");
	}
	void OnFailedToConnectToPhoton(DisconnectCause cause) {
		Debug.LogError("OnConnectionFail");
	}
	void OnConnectionFail(DisconnectCause cause){
		Debug.LogError ("OnConnectionFail");
	}
}
