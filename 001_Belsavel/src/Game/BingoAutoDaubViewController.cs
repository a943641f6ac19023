/*
 * Manages the auto-daub overlay for one card. Present attaches the GameStarted listener, then
 * creates and configures the view through a factory shared by all instances. When the game starts,
 * the view animates according to the controller's IsAutoDaubOn. Dismiss removes the listener
 * before removing the view, so the game-start handler cannot run against a removed view.
 */
using UnityEngine;

using Belsavel.Game.Bingo;

namespace Belsavel.Game
{
	public class BingoAutoDaubViewController
	{
		private static BingoCardOverlayFactory _overlayFactory = new BingoCardOverlayFactory();

		private GameObject _overlayContainer;
		private BingoAutoDaubView _view;
		private IBingoCardController _cardController;

		public BingoAutoDaubViewController(GameObject overlayContainer, IBingoCardController cardController) 
		{
			_overlayContainer = overlayContainer;
			_cardController = cardController;
		}

		public static void Present(BingoAutoDaubViewController controller) 
		{
			controller.ShowView();
		}

		private void ShowView()
		{
			AttachListeners();
			_view = _overlayFactory.MakeAutoDaubOverlay(_overlayContainer);
			_view.Configure();
		}

		public void Dismiss()
		{
			RemoveListeners();
			if(_view != null) {
				_overlayFactory.RemoveAutoDaubOverlay(_view);
			}

			_view = null;
		}

		private void HandleGameStarted()
		{
			_view.AnimateView(_cardController.IsAutoDaubOn);
		}

		private void AttachListeners()
		{
			_cardController.GameStarted += HandleGameStarted;
		}

		private void RemoveListeners()
		{
			_cardController.GameStarted -= HandleGameStarted;
		}
	}
}
