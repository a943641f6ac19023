/*
 * Checks how PathfindingBingoTile reports to its IPathfindingBingoTileDelegate and how
 * PathfindingCardGenerator rearranges a card. Recorder logs each callback as text. For the
 * will-daub call it also logs the tile's IsDaubed at that moment, so the tests can assert both
 * order and timing. Other tests cover an instant-bingo special tile being replaced by its
 * pathfinding form, and the eight card variations each being a different permutation of the 25
 * tile indices.
 */
using System.Collections.Generic;
using Belsavel.Game.Bingo;
using Belsavel.Game.Pathfinding;
using Xunit;

namespace Belsavel.Tests.Pathfinding
{
	public class PathfindingBingoTileTests
	{
		/// <summary>Notes what the tile tells it, and whether the tile was daubed at that moment.</summary>
		class Recorder : IPathfindingBingoTileDelegate
		{
			public readonly List<string> Heard = new List<string>();
			public void HandleTileInstantiated(IBingoTile bingoTile) { Heard.Add("made " + bingoTile.Index); }
			public void HandleTileWillBeCorrectlyDaubed(IBingoTileData tileData) { Heard.Add("will daub, daubed " + tileData.IsDaubed); }
			public void Dispose() { Heard.Add("disposed"); }
		}

		[Fact]
		public void ATileTellsItsDelegateWhenMadeBeforeACorrectDaubAndWhenDisposed()
		{
			var recorder = new Recorder();
			// The delegate hears about the tile as soon as it is constructed.
			var tile = new PathfindingBingoTile(4, 17, recorder);

			bool daubed = tile.Daub(true);
			// A second daub of a tile that is already daubed is refused and tells the delegate
			// nothing.
			bool again = tile.Daub(true);
			tile.Dispose();

			Assert.True(daubed);
			Assert.False(again);
			Assert.True(tile.IsCorrectlyDaubed);
			// IsDaubed is still False when the delegate is told, so the callback comes before the
			// daub takes effect.
			Assert.Equal(new[] { "made 4", "will daub, daubed False", "disposed" }, recorder.Heard);
		}

		[Fact]
		public void AnIncorrectDaubIsNotToldButForcingItCorrectIs()
		{
			var recorder = new Recorder();
			var tile = new PathfindingBingoTile(0, 3, recorder);

			// An incorrect daub adds no callback; only the constructor's entry is in the log.
			tile.Daub(false);
			int heardAfterWrongDaub = recorder.Heard.Count;
			tile.ForceDaub();

			Assert.Equal(1, heardAfterWrongDaub);
			// By the time ForceDaub runs the tile is already daubed, so this entry shows True,
			// unlike a first correct daub.
			Assert.Equal("will daub, daubed True", recorder.Heard[1]);
			Assert.True(tile.IsCorrectlyDaubed);
		}

		[Fact]
		public void AnInstantBingoTileOnAPathfindingTileDaubsTheCardInstead()
		{
			var tile = new PathfindingBingoTile(0, 3, new PathfindingNormalBingoTileDelegate());
			var bomb = new SpecialBingoTileBomb(NullSpecialTileData.Instance);

			// The instant-bingo tile is stored as a PathfindingSpecialBingoTileInstantBingo, while
			// the bomb added next is kept as given, in the order added.
			tile.SetSpecialTile(new SpecialBingoTileInstantBingo(NullSpecialTileData.Instance));
			tile.SetSpecialTile(bomb);

			Assert.IsType<PathfindingSpecialBingoTileInstantBingo>(tile.SpecialTiles[0]);
			Assert.Same(bomb, tile.SpecialTiles[1]);
		}

		[Fact]
		public void TheEightCardVariationsAreDifferentRearrangementsOfTheTiles()
		{
			var seen = new HashSet<string>();
			// Each variation must map the 25 indices of a 5 by 5 card onto all 25, making it a
			// permutation.
			for (int variation = 0; variation < PathfindingCardGenerator.kNumCardVariations; variation++)
			{
				var indices = new int[25];
				var used = new HashSet<int>();
				for (int tile = 0; tile < 25; tile++)
				{
					indices[tile] = PathfindingCardGenerator.GetTileIndexForCardVariation(tile, 5, 5, variation);
					used.Add(indices[tile]);
				}
				Assert.Equal(25, used.Count);
				seen.Add(string.Join(",", indices));
			}

			// No two variations give the same arrangement.
			Assert.Equal(8, seen.Count);
			// Tile index = column * height + row: the centre stays, a corner goes to a corner.
			Assert.Equal(12, PathfindingCardGenerator.GetTileIndexForCardVariation(12, 5, 5, 1));
			// 24 is column 4, row 4, so variation 2 sends the corner at index 0 to the opposite
			// corner.
			Assert.Equal(24, PathfindingCardGenerator.GetTileIndexForCardVariation(0, 5, 5, 2));
			// 20 is column 4, row 0, another corner.
			Assert.Equal(20, PathfindingCardGenerator.GetTileIndexForCardVariation(0, 5, 5, 4));
		}
	}
}
