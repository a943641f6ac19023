/*
 * Extends IMatchable with the integer index of a called bingo ball.
 */
using Belsavel.Core;

namespace Belsavel.Game.Quests
{
	public interface IBingoBallCalledMatchable : IMatchable
	{
		int BallIndex { get; }
	}
}
