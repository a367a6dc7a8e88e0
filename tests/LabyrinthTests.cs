using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class LabyrinthTests
	{
		/// <summary>
		/// Objects sit on a 3-unit grid, so a position of (15, y, 27) maps to cell (5, 9).
		/// </summary>
		static (int, int) Cell(GameObject go)
		{
			Vector3 p = go.transform.position;
			return ((int)System.Math.Round(p.x / 3f), (int)System.Math.Round(p.z / 3f));
		}

		/// <summary>
		/// The path must start at cell (5, 0) and move one cell per step without ever going down in
		/// z. It may not revisit a cell, and it ends at the only cell in row 9. Every side cell off
		/// the path holds a block, no block lies on the path, and the one FinalBlock sits above the
		/// end in row 10. After key O the old first cube must be destroyed and the rebuilt
		/// labyrinth must pass the same checks.
		/// </summary>
		static void CheckLabyrinth()
		{
			List<(int, int)> path = Play.Named("MainCube(Clone)").Select(Cell).ToList();
			Assert.Equal((5, 0), path[0]);
			for (int i = 1; i < path.Count; i++)
			{
				Assert.Equal(1, System.Math.Abs(path[i].Item1 - path[i - 1].Item1) + System.Math.Abs(path[i].Item2 - path[i - 1].Item2));
				Assert.True(path[i].Item2 >= path[i - 1].Item2);
			}
			Assert.Equal(path.Count, path.Distinct().Count());
			Assert.Equal(9, path.Last().Item2);
			Assert.Single(path, c => c.Item2 == 9);

			HashSet<(int, int)> blocks = new HashSet<(int, int)>(Play.Named("Block(Clone)").Concat(Play.Named("FinalBlock")).Select(Cell));
			foreach ((int x, int z) in path)
				foreach ((int, int) side in new[] { (x + 1, z), (x - 1, z), (x, z + 1), (x, z - 1) })
					Assert.Equal(!path.Contains(side), blocks.Contains(side));
			Assert.DoesNotContain(blocks, b => path.Contains(b));
			GameObject final = Assert.Single(Play.Named("FinalBlock"));
			Assert.Equal((path.Last().Item1, 10), Cell(final));
		}

		[Fact]
		public void Menu3DLaysAPathFromTheBottomMiddleToTheTopRowWalledInByBlocks()
		{
			Play.Load("menu3D");
			CheckLabyrinth();

			GameObject firstCube = Play.Named("MainCube(Clone)").First();
			Play.Run("key O", "frames 1");
			Assert.True(firstCube == null);
			CheckLabyrinth();
		}
	}
}
