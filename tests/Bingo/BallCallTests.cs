/*
 * Checks the bingo ball flow. BallTrainModel calls balls in the order it is given, raises events,
 * and returns nothing once the balls run out, and revealed balls count for daubs but not as
 * called. BallCallerController stops at a finite ball count. SimulatedPlayersModel raises rival
 * bingos at times counted from the start.
 */
using System.Collections.Generic;
using Belsavel.Game.Bingo;
using Xunit;

namespace Belsavel.Tests.Bingo
{
	public class BallCallTests
	{
		[Fact]
		public void BallsAreCalledInTrainOrderUntilTheTrainRunsOut()
		{
			var model = new BallTrainModel(new[] { 3, 1, 2 }, new[] { "ball" });
			bool ranOut = false;
			var called = new List<int>();
			model.RanOutOfBallsToCall += () => ranOut = true;
			model.BallsCalled += balls => { foreach (var b in balls) called.Add(b.Number); };

			// Two of the three balls are called first, then 5 are asked for with only 1 left. Only
			// 3 are ever called, and running out is signalled.
			model.CallNBalls(2);
			Assert.False(ranOut);
			model.CallNBalls(5);

			Assert.True(ranOut);
			Assert.Equal(new[] { 3, 1, 2 }, called);
			// Once the train is empty, further calls return nothing.
			Assert.Empty(model.CallNBalls(1));
		}

		[Fact]
		public void ALastReleaseOfBoughtBallsCallsOnlyTheBallsLeft()
		{
			var model = new BallTrainModel(new[] { 3, 1, 2, 5, 4 }, new[] { "ball" });
			var caller = new BallCallerController(2, 1f, model);

			// With the finite count at 3, one second of time calls exactly the first three of the
			// five balls, in train order.
			caller.SetFiniteBallCount(3);
			caller.StartCallingBalls(0f, false);
			caller.UpdateTime(1f);

			Assert.Equal(new[] { 3, 1, 2 }, model.GetAllCalledBallNumbers());
		}

		[Fact]
		public void RevealedBallsCountAsCalledForDaubsButNotForCalling()
		{
			var model = new BallTrainModel(new[] { 3, 1, 2 }, new[] { "ball" });

			// Reveals take balls in train order as well, here 3 and then 1, and 2 stays
			// unrevealed.
			Assert.Equal(new List<int> { 3, 1 }, model.RevealNBalls(2));
			Assert.True(model.HasBallBeenCalledOrRevealed(1));
			Assert.False(model.HasBallBeenCalledOrRevealed(2));
			Assert.Empty(model.GetAllCalledBallNumbers());
		}

		[Fact]
		public void RivalsBingoAtTheirTimes()
		{
			// Times come latest first, as the server sends them.
			var model = new SimulatedPlayersModel(new[] { 9f, 4f }, null);
			int bingos = 0;
			model.SimulatedPlayerBingoed += () => bingos++;

			model.StartSimulatingPlayers(10f, false);
			// Starting at 10 with times 9 and 4, the bingos fall at 14 and 19. So nothing happens
			// at 13, one bingo comes at 14, and both have come by 30.
			model.UpdateTime(13f);
			Assert.Equal(0, bingos);
			model.UpdateTime(14f);
			Assert.Equal(1, bingos);
			model.UpdateTime(30f);
			Assert.Equal(2, bingos);
		}
	}
}
