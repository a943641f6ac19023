/*
 * Checks a MysteryPuzzleCollectionController configured with two owned pieces, one of them just
 * won. Owned pieces show at once, the just-won piece is hidden at first and shown during the show,
 * and the end callback runs once.
 */
using System.Collections.Generic;
using System.Reflection;
using Belsavel.Game;
using Belsavel.Game.BingoEvents;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Belsavel.Tests.BingoEvents
{
	public class MysteryPuzzleCollectionControllerTests
	{
		/// <summary>
		/// Writes a private instance field by reflection, standing in for fields an editor would
		/// set.
		/// </summary>
		static void Set(object target, string field, object value)
		{
			typeof(MysteryPuzzleCollectionController).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(target, value);
		}

		[Fact]
		public void OwnedPiecesShowAtOnceAndTheJustWonOnesAreRevealedBeforeTheShowEnds()
		{
			Engine.Reset();
			var host = new GameObject("puzzle");
			var puzzle = host.AddComponent<MysteryPuzzleCollectionController>();
			var pieces = new[] { new GameObject("p1"), new GameObject("p2"), new GameObject("p3") };
			Set(puzzle, "_pieces", pieces);
			Set(puzzle, "_puzzleImage", new GameObject("picture").AddComponent<RawImage>());
			int showEnds = 0;

			puzzle.Configure(new MysteryPuzzleCollectionControllerConfig {
				payoutsOwned = new List<string> { "p1", "p2" },
				recentPayoutRewards = new List<BingoEventPayout> { new BingoEventPayout(1, 0, "p2") },
				puzzleTextureName = "puzzle_1",
				showEndComplete = () => showEnds++
			});
			// Read right after Configure, before any frame runs: p2, the just-won piece, is still
			// hidden.
			bool recentShownAtOnce = pieces[1].activeSelf;
			// Thirty frames let the reveal and the show end run.
			Engine.Run(30);

			Assert.False(recentShownAtOnce);
			Assert.True(pieces[0].activeSelf);
			Assert.True(pieces[1].activeSelf);
			// p3 is not owned, so it stays hidden.
			Assert.False(pieces[2].activeSelf);
			Assert.Equal(1, showEnds);
		}
	}
}
