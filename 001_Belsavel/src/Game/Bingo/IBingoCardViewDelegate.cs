/*
 * Lets a bingo card view hand its anchors and containers to the delegate, which presents card
 * progression, the bingo button, the lockout, bingoed and auto-daub overlays, and the tile views.
 */
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.Game.Bingo {

	public interface IBingoCardViewDelegate {
		void PresentCardProgression(ViewManager anchorViewManager);
		void PresentBingoButton(Transform anchorTransform, Transform cardTransform);
		void PresentOverlayLockout(GameObject overlayContainer);
		void PresentOverlayBingoed(GameObject overlayContainer);
		void PresentOverlayAutoDaub(GameObject overlayContainer);
		void PresentTiles(BingoTileView[] tileViews);
	}

}
