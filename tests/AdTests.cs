/*
 * Calls AdsSizeHelper's private banner-height method by reflection at dpi 320 and then at 0, and
 * checks that the energy panel's top edge sits at 100 and then 50 pixels. The finally block
 * recomputes it at 160, the stub's default, for later tests.
 */
using System.Reflection;
using NS_AdMobVelvavel;
using UnityEngine;
using Xunit;
using static Tests.Play;

namespace Tests
{
	public class AdTests
	{
		static void Measure(float dpi)
		{
			UnityEngine.Screen.dpi = dpi;
			typeof(AdsSizeHelper).GetMethod("Calculate_Banner_HEIGHT_PIXELS", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
		}

		[Fact]
		public void GameGuiLeavesTheBannerHeightThatFollowsTheScreensDpiFree()
		{
			string output = Join();
			Assert.DoesNotContain("error", output);
			try
			{
				Measure(320);
				Run("frames 1");
				Assert.Equal(100, (int)Find("texture", "panel_size_energy").rect.y);
				Measure(0);
				Run("frames 1");
				Assert.Equal(50, (int)Find("texture", "panel_size_energy").rect.y);
			}
			finally
			{
				Measure(160);
			}
		}
	}
}
