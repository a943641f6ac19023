/*
 * A world with id, minimum level, type flags, display order and an unlock check by level.
 */
namespace Belsavel.Game {
	public interface IWorld {
		int WorldId { get; }
		int MinLevel { get; }
		bool IsTournament { get; }
		bool IsSpecial { get; }
		bool IsEnabled { get; }
		int CollectionDisplayOrder { get; }
		bool IsUnlockedAtLevel(int level);
	}
}
