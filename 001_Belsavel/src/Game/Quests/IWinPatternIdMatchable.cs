/*
 * Extends IMatchable with the integer id of a win pattern.
 */
using Belsavel.Core;

namespace Belsavel.Game.Quests
{
	public interface IWinPatternIdMatchable : IMatchable
	{
		int WinPatternId { get; }
	}
}
