/*
 * Disposable factory that builds a tile view controller from tile data, its card controller and
 * the tile view.
 */
using System;

namespace Belsavel.Game.Bingo {
	// Factory that creates BingoTileViewControllers
	public interface IBingoTileViewControllerFactory : IDisposable {
		BingoTileViewController MakeBingoTileViewController(IBingoTileData tileData, IBingoCardController cardController, BingoTileView tileView);
	}
}
