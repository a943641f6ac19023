/*
 * A special tile with an id and settable card context, told with the host tile when it is
 * activated or collected.
 */
using UnityEngine;

namespace Belsavel.Game.Bingo {
	public interface ISpecialBingoTile : ISpecialBingoTileData {
		ISpecialTileCardContext CardContext { get; set; }
		int SpecialTileId { get; }
		void HandleSpecialTileActivated(IBingoTile tile);
		void HandleSpecialTileCollected(IBingoTile tile);
	}
}
