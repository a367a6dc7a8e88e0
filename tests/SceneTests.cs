/*
 * Exercises whole scenes and standalone game components through the shared Play helper, which
 * sends console-style commands to a single host and keeps a record of what the GUI drew. The scene
 * tests load or join a scene, advance frames, and then inspect game objects, GUI records and
 * PlayerPrefs. The component tests build the objects directly and call their methods. Every test
 * shares one host and its static state, and the assembly turns off parallel runs, so loads and
 * frames from different tests never interleave.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Tests.Play;

namespace Tests
{
	public class SceneTests
	{
		[Fact]
		public void Menu3DClosesDoorsPlacesTheFinishMovesTheCameraDrawsTheMapAndSwitchesToTheMainMenu()
		{
			Load("menu3D", 3);
			foreach (GameObject cube in Named("MainCube(Clone)"))
			{
				// Grid cells sit 3 units apart, so dividing by 3 gives the cell indices. For
				// example, a cube at x=6, z=3 gets i=2, j=1, and its odd sum means all its doors
				// are closed.
				int i = (int)System.Math.Round(cube.transform.position.x / 3f), j = (int)System.Math.Round(cube.transform.position.z / 3f);
				// Splits door0..door11 into four sides of three doors each and counts the active
				// doors on each side. If door0 and door2 are active and door1 is not, the first
				// side counts 2.
				int[] open = Enumerable.Range(0, 4).Select(g => Enumerable.Range(g * 3, 3).Count(d => cube.transform.FindChild("door" + d).gameObject.activeSelf)).ToArray();
				// Doors follow a checkerboard: a cube with an even i+j keeps two open doors on
				// every side, and a cube with an odd sum has none open.
				Assert.Equal((i + j) % 2 == 0 ? new[] { 2, 2, 2, 2 } : new[] { 0, 0, 0, 0 }, open);
			}
			Transform final = Object("FinalBlock").transform;
			Assert.Null(final.FindChild("block_cube"));
			Assert.Equal(final, Object("finish_labyrinth_1").transform.parent);
			Assert.Equal(final, Object("tr_labirinf_finish").transform.parent);

			GameObject camera = Object("Camera");
			Vector3 start = camera.transform.position;
			// The map marker is the last-drawn texture exactly 3 pixels wide. Later lines query it
			// again after frames run, to check that it moves.
			GUI.Record marker = Drawn.Last(r => r.kind == "texture" && r.rect.width == 3);
			GUI.Record right = Find("button", "RT");
			// Presses 5 pixels inside the RT button's corner and holds it for ten frames before
			// releasing. The camera must then have moved more than 10 units along x.
			Run("down " + (int)(right.rect.x + 5) + " " + (int)(right.rect.y + 5), "frames 10", "up", "frames 2");
			Assert.True(camera.transform.position.x > start.x + 10);
			Assert.True(Drawn.Last(r => r.kind == "texture" && r.rect.width == 3).rect.x > marker.rect.x);
			// Puts the camera 16 units past the farthest cube on x. The marker must still be drawn
			// between 130 and the map background's width less its own 3 pixels.
			camera.transform.position = new Vector3(Named("MainCube(Clone)").Max(c => c.transform.position.x) + 16, 40, start.z);
			Run("frames 2");
			Assert.InRange(Drawn.Last(r => r.kind == "texture" && r.rect.width == 3).rect.x, 130, Find("texture", "map_background").rect.width - 3);
			Assert.True(Shows("texture", "map_background"));
			GUI.Record up = Find("button", "UP");
			Run("down " + (int)(up.rect.x + 5) + " " + (int)(up.rect.y + 5), "frames 10", "up", "frames 1");
			Assert.True(camera.transform.position.z > start.z + 10);

			// The first Escape shows the main menu's "<<" button and hides the camera buttons. The
			// second Escape brings them back.
			Run("key Escape", "frames 10");
			Assert.True(Shows("button", "<<"));
			Assert.False(Shows("button", "UP"));
			Run("key Escape", "frames 10");
			Assert.True(Shows("button", "UP"));

			Run("load menu3D");
			// The size is changed after the load but before any frame runs, so the level is built
			// at 40 without printing "error" and still places the finish block.
			Object("Level").GetComponent<initLevel>().iLevelSize = 40;
			Assert.DoesNotContain("error", Run("frames 2"));
			Assert.NotNull(GameObject.Find("FinalBlock"));
		}

		[Fact]
		public void SkyColourFadesAndSkyPathAndPortalRespondToThePlayer()
		{
			Join();
			Camera sky = GameObject.Find("Main Camera").GetComponent<Camera>();
			Color before = sky.backgroundColor;
			Run("frames 50");
			// Colours are compared as strings to show that the sky background changed over 50
			// frames.
			Assert.NotEqual(before.ToString(), sky.backgroundColor.ToString());

			Assert.False(Object("SkyPath2").activeSelf);
			Run("enter SkyPath1Trigger");
			Assert.True(Object("SkyPath2").activeSelf);
			Run("exit SkyPath1");
			Assert.False(Object("SkyPath1").activeSelf);

			// Entering the portal twice within one frame must print exactly one scene-load line.
			string output = Run("enter Portal", "enter Portal", "frames 1");
			Assert.Single(output.Split('\n'), l => l == "scene menu3D");
		}

		[Fact]
		public void BackgroundMusicPlaysTheClipsInTurnFromTheSavedIndexAndPauseKeepsThePlace()
		{
			Join();
			// With index 1 saved before the reload, music starts and the saved index moves to 2.
			// Pausing for 200 frames leaves it unchanged. After resuming, it moves on to 0.
			PlayerPrefs.SetInt("BackgroundSounds_startPlaySoundIndex", 1);
			PhotonNetwork.Disconnect();
			Load("scene_4", 3);
			BackgroundSounds music = BackgroundSounds.GetInstance();
			Assert.True(music.IsPlaying());
			Assert.Equal(2, PlayerPrefs.GetInt("BackgroundSounds_startPlaySoundIndex", -1));
			Run("frames 100");
			music.Pause();
			Run("frames 200");
			Assert.False(music.IsPlaying());
			Assert.Equal(2, PlayerPrefs.GetInt("BackgroundSounds_startPlaySoundIndex", -1));
			music.Play();
			Run("frames 60");
			Assert.Equal(0, PlayerPrefs.GetInt("BackgroundSounds_startPlaySoundIndex", -1));
			Assert.True(music.IsPlaying());
		}

		[Fact]
		public void ColorChangeSmoothPicksANewTargetOnlyWhenAllThreeChannelsArrive()
		{
			ColorChangeSmooth smooth = new ColorChangeSmooth();
			smooth.Init();
			smooth.colorChangeSpeed = 5f;
			Color previous = Color.white, current = smooth.UpdateMy(previous);
			int newTargets = 0;
			for (int frame = 0; frame < 2000; frame++)
			{
				Color next = smooth.UpdateMy(current);
				// Records, for each channel, whether it changed last frame and whether it changes
				// now.
				bool[] moved = { current.r != previous.r, current.g != previous.g, current.b != previous.b };
				bool[] movesNow = { next.r != current.r, next.g != current.g, next.b != current.b };
				// While any channel is still moving, a channel that has already stopped must not
				// start again. A frame in which nothing moved counts as the pick of a new target.
				if (moved.Any(m => m))
					for (int c = 0; c < 3; c++) Assert.False(!moved[c] && movesNow[c]);
				else newTargets++;
				previous = current;
				current = next;
			}
			Assert.True(newTargets > 5);
		}

		[Fact]
		public void TimerCountsSecondsIntoMinutesAndSeconds()
		{
			timer clock = new timer();
			clock.init();
			clock.draw();
			Assert.Equal("00 : 00", clock.getCurrentTimeInStr());
			clock.activate();
			for (int i = 0; i < 3300; i++)
			{
				Run("frames 1");
				clock.draw();
			}
			// Starts at "00 : 00" before activation. After 3300 single frames the clock must read
			// 64 to 66 seconds, which is about 50 frames per second of game time.
			Assert.Matches("^01 : 0[4-6]$", clock.getCurrentTimeInStr());
		}
	}
}
