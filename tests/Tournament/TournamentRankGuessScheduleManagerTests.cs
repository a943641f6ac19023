/*
 * Checks how TournamentRankGuessScheduleManager turns a score into a guessed rank from a
 * score-to-rank table. Between steps it interpolates, outside them it takes the nearest step's
 * rank, and with no table it gives rank 1.
 */
using System.Collections.Generic;
using Belsavel.Game.Tournament;
using Xunit;

namespace Belsavel.Tests.Tournament
{
	public class TournamentRankGuessScheduleManagerTests
	{
		static TournamentRankGuessScheduleManager Guesser(Dictionary<int, int> scoreToRank)
		{
			return new TournamentRankGuessScheduleManager(new IntToIntDictionaryMessage { data = scoreToRank });
		}

		[Fact]
		public void AScoreBetweenStepsGetsAnInterpolatedRank()
		{
			var guesser = Guesser(new Dictionary<int, int> { { 100, 500 }, { 200, 300 } });

			// 150 lies halfway from 100 to 200, so the rank lies halfway from 500 to 300: 500 -
			// 0.5 × 200 = 400.
			Assert.Equal(400, guesser.GetValueForKey(150));
		}

		[Fact]
		public void AScoreOutsideTheStepsTakesTheNearestStepsRank()
		{
			var guesser = Guesser(new Dictionary<int, int> { { 100, 500 }, { 200, 300 } });

			Assert.Equal(500, guesser.GetValueForKey(50));
			Assert.Equal(300, guesser.GetValueForKey(900));
		}

		[Fact]
		public void WithoutAScheduleTheGuessIsRankOne()
		{
			// The leaderboard manager then places the player below its listed rows.
			Assert.Equal(1, new TournamentRankGuessScheduleManager(null).GetValueForKey(10));
		}
	}
}
