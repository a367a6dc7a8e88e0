/*
 * Drives the game's network scenes through the Play helpers and checks the results through
 * PhotonNetwork, the player object and the drawn GUI. The tests cover connecting and failing to
 * connect, losing and regaining focus, and choosing scene_0 rooms by player count. They also cover
 * touch and keyboard control, energy and wings, a mirrored copy of the player fed by the network
 * data handler, and the pose packer. Several tests change static state that outlives them (the
 * connection, mirror mode, GenreIsMale, PlayerPrefs), so they reset it first or restore it in
 * finally blocks.
 */
using System.Linq;
using CP_PA_W;
using UnityEngine;
using Xunit;
using static Tests.Play;

namespace Tests
{
	public class NetworkTests
	{
		/// <summary>
		/// Looked up on every access, so it gives null once the player object is destroyed, as the
		/// focus test relies on.
		/// </summary>
		static GameObject Player { get { return GameObject.Find("Player"); } }

		[Fact]
		public void GameSceneConnectsJoinsItsRoomAndSpawnsThePlayerAtTheDropPoint()
		{
			// Disconnecting first makes the scene start unconnected, so the waiting label and back
			// button show before Join.
			PhotonNetwork.Disconnect();
			Load("scene_4", 0);
			Assert.True(Shows("label", "Подождите пожалуйста, подключаюсь"));
			Assert.True(Shows("texture", "button_previous_scene"));
			Join();
			Assert.Equal("scene_4", PhotonNetwork.room.name);
			Assert.Equal("Player", Player.tag);
			Vector3 p = Player.transform.position;
			Assert.InRange(p.x, -1.3f, 1.3f);
			// The player spawns within 1.3 of x = 0 and at a height of 1, to three decimal places.
			Assert.Equal(1f, p.y, 3);
			Assert.NotNull(GameObject.Find("PHOTON CONTAINER").GetComponent<CP_PA_W_NetworkDataHendler>());
			Assert.False(Shows("label", "Подождите"));

			// This time the scene loads with the network off, so the connection fails and the
			// failure label shows once the network is back.
			PhotonNetwork.Disconnect();
			Run("net off");
			Load("scene_4", 4);
			Run("net on");
			Assert.True(Shows("label", "Connect failed."));
		}

		[Fact]
		public void FocusLostDisconnectsAndFocusBackRespawnsAtTheLastPose()
		{
			Join();
			Player.transform.position = new Vector3(7, 2, 5);
			Run("focus off", "frames 1");
			Assert.Null(PhotonNetwork.room);
			Assert.Null(Player);
			Run("focus on", "frames 6");
			Assert.Equal(new Vector3(7, 2, 5), Player.transform.position);
		}

		[Fact]
		public void Scene0JoinsAVersionedRoomWithRoomOrCreatesTheNextOne()
		{
			// With 19 counted in @1 the scene joins @1. At 20 it must end in the room named by the
			// list's length after joining.
			Run("room s_v2_cene_0@1 19");
			Join("scene_0");
			Assert.Equal("s_v2_cene_0@1", PhotonNetwork.room.name);

			Run("room s_v2_cene_0@1 20");
			Join("scene_0");
			Assert.Equal("s_v2_cene_0@" + (PhotonNetwork.GetRoomList().Length), PhotonNetwork.room.name);

			PhotonNetwork.Disconnect();
			// Every scene_0 room is set to 25, plus one name two past the count, so the join must
			// land in a room not among the listed ones.
			foreach (RoomInfo r in PhotonNetwork.GetRoomList().Where(r => r.name.StartsWith("s_v2_cene_0")).ToArray()) Run("room " + r.name + " 25");
			string[] listed = PhotonNetwork.GetRoomList().Select(r => r.name).Append("s_v2_cene_0@" + (PhotonNetwork.GetRoomList().Length + 2)).ToArray();
			Run("room " + listed.Last() + " 25");
			Join("scene_0");
			Assert.DoesNotContain(PhotonNetwork.room.name, listed);
			Assert.NotNull(Player);
		}

		[Fact]
		public void PlayersCountInRoomsCountsFromTheRoomList()
		{
			Run("room forest_scene 7");
			Assert.Equal(7, PlayersCountInRooms.GetInstance().GetPlayersCountBySceneNameForPfogramers("forest_scene"));
			Assert.Equal(0, PlayersCountInRooms.GetInstance().GetPlayersCountBySceneNameForPfogramers("desert_scene"));
		}

		[Fact]
		public void SlideOnTheRightTurnsAndPitchesWithin90DegreesAndTouchOnTheLeftWalks()
		{
			Join();
			Transform camera = Player.transform.FindChild("Camera");
			// A 50-pixel slide right on the right half turns the player 17.5 degrees, which is
			// 0.35 degrees per pixel.
			Run("down 600 300", "frames 1", "move 650 300", "frames 1");
			Assert.Equal(17.5f, Player.transform.eulerAngles.y, 1);
			// Thirty 10-pixel slides upward tilt the camera almost straight up (forward.y above
			// 0.9), yet it still faces the player's forward. This shows the pitch stops within 90
			// degrees instead of flipping over.
			for (int i = 0; i < 30; i++) Run("move 650 " + (290 - i * 10), "frames 1");
			Assert.True(camera.forward.y > 0.9f && Vector3.Dot(camera.forward, Player.transform.forward) > 0f);
			float pitch = camera.eulerAngles.x;
			Run("move 650 400", "frames 1");
			Assert.NotEqual(pitch, camera.eulerAngles.x);
			Run("up", "frames 1");

			Vector3 start = Player.transform.position;
			// A hold on the left half for 10 frames must walk the player more than 0.5 units.
			Run("down 100 200", "frames 10", "up", "frames 1");
			Assert.True(Vector3.Distance(start, Player.transform.position) > 0.5f);
		}

		[Fact]
		public void CanControlCountsItsFalsesAndTrues()
		{
			Join();
			CP_PA_W_PlayerControll control = CP_PA_W_PlayerControll.Instance;
			// Two falses and one true leave control off, and walking does nothing. Only a second
			// true turns control back on.
			control.CanControl = false;
			control.CanControl = false;
			control.CanControl = true;
			Assert.False(control.CanControl);
			Vector3 start = Player.transform.position;
			Run("down 100 200", "frames 5", "up", "frames 1");
			Assert.Equal(start, Player.transform.position);
			control.CanControl = true;
			Assert.True(control.CanControl);
		}

		[Fact]
		public void CameraButtonSwitchesFirstAndThirdPerson()
		{
			Join();
			Transform camera = Player.transform.FindChild("Camera");
			Vector3 third = camera.position - Player.transform.position;
			Click("texture", "changeCameraView");
			// First person puts the camera 1.6 up and 0.2 forward of the player. A second click
			// restores the earlier third-person offset.
			Assert.Equal(new Vector3(0, 1.6f, 0.2f), camera.position - Player.transform.position);
			Click("texture", "changeCameraView");
			Assert.Equal(third, camera.position - Player.transform.position);
		}

		[Fact]
		public void KeyboardAndMousePlayWalksFliesGreetsAndHidesWings()
		{
			Join();
			Vector3 start = Player.transform.position;
			Run("keydown W", "frames 10", "keyup W", "frames 1");
			Assert.True(Vector3.Distance(start, Player.transform.position) > 0.5f);
			Run("keydown Q", "frames 1");
			Assert.True(WingsManager.Instance.IsActive);
			Run("keyup Q", "frames 1");
			Assert.False(WingsManager.Instance.IsActive);
			Run("keydown Alpha1", "frames 1");
			// The greeting sets the hello flag on the Male or Female model, whichever GenreIsMale
			// selects.
			Assert.True(Player.transform.FindChild(PhotonForAndroid.GlobalLevelVars.GenreIsMale ? "Male" : "Female").GetComponent<Animator>().GetBool("hello"));
			Run("keyup Alpha1", "frames 1");
		}

		static int Energy()
		{
			// The second drawn label is read as the energy value, and int.Parse throws if it is
			// not a whole number.
			return int.Parse(Drawn.Where(r => r.kind == "label").ElementAt(1).text);
		}

		[Fact]
		public void FlyButtonKeepsTheWingsOnWhileHeldDrainingAndRefillingEnergy()
		{
			Join();
			// After 300 frames the energy is taken as full. Holding the fly button for 21 frames
			// costs exactly 1, and 50 frames after release it is higher again.
			Run("frames 300");
			int full = Energy();
			Run("down 120 440", "frames 1");
			Assert.True(WingsManager.Instance.IsActive);
			Run("frames 20");
			Assert.True(WingsManager.Instance.IsActive);
			Assert.Equal(full - 1, Energy());
			Run("up", "frames 1");
			Assert.False(WingsManager.Instance.IsActive);
			int drained = Energy();
			Run("frames 50");
			Assert.True(Energy() > drained);

			int pair = WingsManager.curentWinpairSelected;
			Run("key RightArrow");
			Assert.NotEqual(pair, WingsManager.curentWinpairSelected);
		}

		[Fact]
		public void EnergyBallHidesForAMinuteAndItsRewardGrowsTheWingsAfterTheNotice()
		{
			// Clearing prefs first makes the saved wing scale start from its default, so one ball
			// gives 0.0505.
			PlayerPrefs.DeleteAll();
			Join();
			Run("enter EnergyBall", "frames 1");
			GameObject ball = GameObject.Find("EnergyBall");
			Assert.False(ball.GetComponent<Renderer>().enabled);
			Assert.True(Shows("label", "wings increased: +0.0005"));
			Run("frames 400");
			Assert.True(Shows("label", "0.0505"));
			Assert.Equal(0.0505f, PlayerPrefs.GetFloat("CP_PA_W_WindsManager_startScale", 0f), 4);
			// At the stub's 0.02 s per frame, 2902 frames is about 58 s, still within the minute,
			// so the second touch finds the collider off and gives no reward. By about 62 s the
			// ball shows again and the scale is still 0.0505.
			Run("frames 2500", "enter EnergyBall", "frames 1");
			Assert.False(ball.GetComponent<Collider>().enabled);
			Run("frames 200");
			Assert.True(ball.GetComponent<Renderer>().enabled);
			Assert.True(Shows("label", "0.0505"));

			// Z followed by Delete must wipe every saved pref.
			Run("keydown Z", "frames 1", "keyup Z", "key Delete");
			Assert.Empty(PlayerPrefs.All);
		}

		[Fact]
		public void MirrorCopyWearsTheGenreShowsTheNameFollowsFlapsAndPlaysTheAnimationSent()
		{
			// The female model is chosen so the copy's model choice can be told from the male
			// default. The finally block restores the default and turns mirror off for other
			// tests.
			PhotonForAndroid.GlobalLevelVars.GenreIsMale = false;
			Run("mirror on");
			try
			{
				Join();
				GameObject copy = Object("photonPlayer(Clone)");
				Assert.False(copy.GetComponent<PhotonView>().isMine);
				Assert.False(copy.transform.FindChild("Male").gameObject.activeSelf);
				Assert.True(copy.transform.FindChild("Female").gameObject.activeSelf);
				Assert.Contains(" text " + NS_AUTHORIZATION.Authorization.GetRegisteredName(), Run("show photonPlayer(Clone)/name_text"));
				Assert.True(copy.transform.FindChild("name_text").gameObject.activeSelf);
				Assert.False(Player.transform.FindChild("name_text").gameObject.activeSelf);

				// After walking 30 frames and standing 30, the copy must be within 0.05 of the
				// player.
				Run("keydown W", "frames 30", "keyup W", "frames 30");
				Assert.True(Vector3.Distance(copy.transform.position, Player.transform.position) < 0.05f);

				Transform wing = copy.transform.FindChild("Female").FindChild("Wingpair" + WingsManager.curentWinpairSelected).FindChild("WingLeft");
				Assert.Equal(Player.transform.FindChild("Female").FindChild("Wingpair" + WingsManager.curentWinpairSelected).FindChild("WingLeft").localScale, wing.localScale);
				float rest = wing.localEulerAngles.y;
				Run("keydown Q", "frames 5");
				Assert.NotEqual(rest, wing.localEulerAngles.y);
				Run("keyup Q", "frames 2");
				Assert.Equal(rest, wing.localEulerAngles.y, 2);

				Run("keydown Alpha1", "frames 2", "keyup Alpha1");
				Assert.True(copy.transform.FindChild("Female").GetComponent<Animator>().GetBool("hello"));

				Vector3 size = wing.localScale;
				Run("enter EnergyBall", "frames 400");
				Assert.True(wing.localScale.y > size.y);
				Assert.Equal(Player.transform.FindChild("Female").FindChild("Wingpair" + WingsManager.curentWinpairSelected).FindChild("WingLeft").localScale, wing.localScale);
			}
			finally
			{
				Run("mirror off");
				PhotonForAndroid.GlobalLevelVars.GenreIsMale = true;
			}
		}

		[Fact]
		public void HandlerAppliesSeveralMessagesOfOneStringToTheCopy()
		{
			Run("mirror on");
			try
			{
				Join();
				GameObject copy = Object("photonPlayer(Clone)");
				// Its 4@0@9@0@90@0 part is a pose in the six-field form RePack reads, so after 60
				// frames the copy stands at (4, 0, 9) with a yaw of 90. The other parts must
				// switch on winding and the run animation.
				CP_PA_W_NetworkDataHendler.Instance.AddReseivedString("0%4@0@9@0@90@0&1%&3%5&", copy, copy.GetComponent<CP_PA_W_PlayerControll>());
				Run("frames 60");
				Assert.True(Vector3.Distance(new Vector3(4, 0, 9), copy.transform.position) < 0.01f);
				Assert.Equal(90f, copy.transform.eulerAngles.y, 1);
				Assert.True(copy.GetComponent<CP_PA_W_PlayerControll>().windManager.SimulateWinding);
				Assert.True(copy.GetComponentsInChildren<Animator>()[0].GetBool("run"));
			}
			finally
			{
				Run("mirror off");
			}
		}

		[Fact]
		public void RePackWithAWrongFieldCountKeepsThePreviousPose()
		{
			// The two-field string is rejected, so Position and Eulers keep the values from the
			// six-field string before it.
			CP_PA_W_PackerPPPEEE.RePack("1@2@3@10@20@30");
			CP_PA_W_PackerPPPEEE.RePack("5@6");
			Assert.Equal(new Vector3(1, 2, 3), CP_PA_W_PackerPPPEEE.Position);
			Assert.Equal(new Vector3(10, 20, 30), CP_PA_W_PackerPPPEEE.Eulers);
		}
	}
}
