using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Example;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	/// <summary>Drives the example host as a player would: commands in, output and the GUI record out.</summary>
	public static class Play
	{
		static readonly StringWriter output = new StringWriter();

		static Play()
		{
			Environment.SetEnvironmentVariable("GAME_PREFS", Path.Combine(Path.GetTempPath(), "tests-" + Guid.NewGuid() + ".prefs"));
			Host.Start(output);
		}

		/// <summary>Runs the commands and answers what they printed.</summary>
		public static string Run(params string[] commands)
		{
			output.GetStringBuilder().Clear();
			foreach (string c in commands) Host.Run(c);
			return output.ToString();
		}

		public static string Load(string scene, int frames = 2)
		{
			return Run("load " + scene, "frames " + frames);
		}

		/// <summary>Loads the game scene and runs until this client's player stands in its room.</summary>
		public static string Join(string scene = "scene_4")
		{
			PhotonNetwork.Disconnect();
			string output = Load(scene);
			for (int i = 0; i < 20 && (GameObject.Find("Player") == null || WingsManager.Instance == null); i++) output += Run("frames 1");
			return output + Run("frames 2");
		}

		public static List<GUI.Record> Drawn { get { return GUI.Records; } }

		public static GUI.Record Find(string kind, string text)
		{
			return Drawn.First(r => r.kind == kind && r.text == text);
		}

		public static bool Shows(string kind, string text) { return Drawn.Any(r => r.kind == kind && r.text.Contains(text)); }

		/// <summary>Clicks the centre of the last-drawn button or texture of that text, and draws a frame after.</summary>
		public static string Click(string kind, string text)
		{
			GUI.Record r = Find(kind, text);
			return Run("click " + (int)(r.rect.x + r.rect.width / 2) + " " + (int)(r.rect.y + r.rect.height / 2), "frames 1");
		}

		public static GameObject Object(string name) { return Host.FindAny(name); }

		public static IEnumerable<GameObject> Named(string name) { return EngineLoop.Objects.Where(g => g.name == name); }
	}
}
