/*
 * Card operations a special tile can trigger: daub all, instant bingo, or place special tiles
 * nearby.
 */
namespace Belsavel.Game.Bingo {
	public interface ISpecialTileCardContext {
		int CardIndex { get; }
		void DaubAllTiles();
		void InstantBingo();
		void SetSpecialTilesAroundTile(IBingoTileData tile, SpecialTileType specialTileType, int count);
	}
}
