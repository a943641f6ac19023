/*
 * Creates a special bingo tile from its special tile id.
 */
namespace Belsavel.Game.Bingo {
	public interface ISpecialTileManager {
		ISpecialBingoTile MakeSpecialBingoTile(int specialTileId);
	}
}
