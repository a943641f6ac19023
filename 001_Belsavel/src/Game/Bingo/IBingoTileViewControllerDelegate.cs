/*
 * Disposable delegate told when a tile view is presented and before it is dismissed.
 */
using System;

namespace Belsavel.Game.Bingo {
	public interface IBingoTileViewControllerDelegate : IDisposable {
		void HandleTileViewPresented(BingoTileView tileView);
		void HandleTileViewWillBeDismissed(BingoTileView tileView);
	}
}
