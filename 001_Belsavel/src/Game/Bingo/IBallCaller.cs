/*
 * Calls and reveals balls in batches of a given size, returning their numbers, with events for
 * called and revealed balls and a lookup of whether a number was drawn.
 */
using System.Collections.Generic;

namespace Belsavel.Game.Bingo {
	public interface IBallCaller {
		event System.Action<Ball[]> BallsCalled;
		event System.Action<Ball[]> BallsRevealed;
 
		IList<int> GetAllCalledBallNumbers();
		IList<int> CallNBalls(int ballCount);
		IList<int> RevealNBalls(int ballCount);
 
		bool HasBallBeenCalledOrRevealed(int number);
	}
}
