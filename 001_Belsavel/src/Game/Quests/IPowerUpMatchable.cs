/*
 * Extends IMatchable with a power-up id and its integer level.
 */
using Belsavel.Core;

namespace Belsavel.Game.Quests
{
	public interface IPowerUpMatchable : IMatchable
	{
		int PowerUpId { get; }

		int Level { get; }
	}
}
