/*
 * Lets a ball caller view fetch every called ball, as numbers or as Ball objects.
 */
using System.Collections.Generic;
namespace Belsavel.Game.Bingo {
	public interface IBallCallerViewDelegate {
		IList<int> GetAllCalledBallNumbers();
		IList<Ball> GetAllCalledBalls();
	}
}
