/*
 * Extends IMatchable with the integer id of a special tile.
 */
using Belsavel.Core;

namespace Belsavel.Game.Quests
{
	public interface ISpecialTileMatchable : IMatchable
	{
		int SpecialTileId { get; }
	}
}
