/*
 * Extends IMatchable with a single integer rank value.
 */
using Belsavel.Core;

namespace Belsavel.Game.Quests
{
	public interface IRankMatchable : IMatchable
	{
		int Rank { get; }
	}
}
