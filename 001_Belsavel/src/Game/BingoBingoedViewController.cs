/*
 * Manages the bingoed overlay for one card. Present creates the view through a shared factory and
 * shows the card's current bingo state without effects, so a card that has already bingoed appears
 * marked but plays nothing. Each CardBingoed event after that reconfigures the view with effects
 * turned on. Dismiss unsubscribes before removing the view.
 */
using Belsavel.Core;
using Belsavel.Game.Bingo;

using UnityEngine;

namespace Belsavel.Game
{
	public class BingoBingoedViewController
	{
		private static BingoCardOverlayFactory _overlayFactory = new BingoCardOverlayFactory();

		private GameObject _overlayContainer;
		private IBingoCardController _cardController;
		private BingoBingoedView _view;

		public BingoBingoedViewController(GameObject overlayContainer, IBingoCardController cardController) 
		{
			_overlayContainer = overlayContainer;
			_cardController = cardController;
		}

		public static void Present(BingoBingoedViewController controller) 
		{
			controller.ShowView();
		}

		private void ShowView()
		{
			AttachListeners();
			_view = _overlayFactory.MakeBingoedOverlay(_overlayContainer);
			_view.Configure (new BingoBingoedViewConfig() {
				isBingoed = _cardController.IsBingoed,
				isPlayEffects = false,
			});
		}

		public void Dismiss()
		{
			RemoveListeners();
			if(_view != null) {
				_overlayFactory.RemoveBingoedOverlay(_view);
			}

			_view = null;
		}

		/// <summary>
		/// The card index from the event is not used; the state shown always comes from this
		/// controller's card.
		/// </summary>
		private void HandleCardBingoCalled(int cardIndex)
		{
			_view.Configure (new BingoBingoedViewConfig () {
				isBingoed = _cardController.IsBingoed,
				isPlayEffects = true,
			});
		}

		private void AttachListeners()
		{
			_cardController.CardBingoed += HandleCardBingoCalled;
		}

		private void RemoveListeners()
		{
			_cardController.CardBingoed -= HandleCardBingoCalled;
		}
	}
}
