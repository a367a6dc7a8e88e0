/*
 * Checks the game's screens through clicks, taps and key presses: opening and closing menus,
 * moving between scenes, and the input rules of the on-screen keyboard. Each test loads or joins a
 * scene first. It judges the result by the recorded GUI and by the scene-load lines in the
 * returned output.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Tests.Play;

namespace Tests
{
	public class ScreenTests
	{
		[Fact]
		public void GameMenuOpensByItsButtonClosesByCloseAndEscapeAndDressGoesBack()
		{
			Join();
			Click("texture", "button_menu");
			Assert.True(Shows("button", "Dress."));
			Click("texture", "buttonClose");
			Assert.False(Shows("button", "Dress."));
			Click("texture", "button_menu");
			Run("key Escape");
			Assert.False(Shows("button", "Dress."));
			Click("texture", "button_menu");
			// Choosing Dress loads genre selection and also leaves the network room.
			Assert.Contains("scene genreSeletion", Click("button", "Dress."));
			Assert.Null(PhotonNetwork.room);
		}

		[Fact]
		public void MainMenuOpensOnEscapeAndItsBackButtonLoadsThePreviousScene()
		{
			Load("genreSeletion");
			Assert.False(Shows("button", "<<"));
			Run("key Escape", "frames 10");
			Assert.Contains("scene menu3D", Click("button", "<<"));
		}

		[Fact]
		public void OnlineOrOfflineChoiceSetsTheModeAndLoadsTheGameSceneAndBackReturns()
		{
			Load("genreSeletion");
			Run("tap Female", "frames 1");
			Assert.False(PhotonForAndroid.GlobalLevelVars.GenreIsMale);
			Run("frames 2");
			Assert.Contains("scene genreSeletion", Click("texture", "button_previous_scene"));
			Run("tap Male", "frames 3");
			// Online mode is forced on so the single-player button can be seen turning it off. It
			// is set back afterwards because the flag is static and later tests see it.
			GlobalGameVars.IsOnlineMode = true;
			Assert.Contains("scene scene_4", Click("button", "Одиночная игра"));
			Assert.False(GlobalGameVars.IsOnlineMode);
			GlobalGameVars.IsOnlineMode = true;
		}

		[Fact]
		public void KeyboardIgnoresALetterInNumbersOnlyAndKeysPastMaxLength()
		{
			PlayerPrefs.DeleteAll();
			Load("boot", 5);
			// The letter in "12a3" is dropped, leaving "123". After 7 is clicked and 20 digits are
			// typed, the field stops at 20 characters: "1237" plus the first 16 typed digits.
			Run("type Kate", "key Return", "type 12a3");
			Assert.True(Shows("label", "<color=#36906C>123</color>"));
			Click("button", "7");
			Run("type 12345678901234567890");
			Assert.True(Shows("label", "<color=#36906C>12371234567890123456</color>"));
		}
	}
}
