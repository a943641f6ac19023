/*
 * Offers extra balls at the end of a game. Entry closes HUD dialogs, counts one more upsell
 * showing in the current game stats, and presents the upsell view with the configured countdown
 * and ball count. The accept and decline buttons fire the "BoughtBalls" and "DidNotBuyBalls"
 * triggers.
 */
using Belsavel.Core;
using Belsavel.Events;
using Belsavel.Game;
using Belsavel.UI;


namespace Belsavel.Game.Bingo
{
	public class UpsellBallsStateMachineBehaviour : AppStateMachineBehaviour, IBingoRoomState
	{
		private EndOfGameUpsellViewController _viewController;


		public IBingoRoomStateDataSource DataSource { get; set; }

		public IBingoRoomStateDelegate Delegate { get; set; }


		protected override void HandleStateEntered()
		{
			DataSource.BingoGameHUD.CloseDialogs();

			BingoGameStats.CurrentInstance.ExtraBallsUpsellShowCount++;
			_viewController = new EndOfGameUpsellViewController(
				GameContextModel<AppConstantsMessage, AppConstants>.Instance.ExtraBallsCountDown,
				GameContextModel<AppConstantsMessage, AppConstants>.Instance.ExtraBallsCount,
				HandleUpsellButtonPressed,
				HandleDeclinedUpsellButtonPressed);
			// Adding balls is tied to this purchase event, not to the accept button, which only
			// moves the animator.
			_viewController.BoughtExtraBalls += HandleBoughtExtraBalls;

			EndOfGameUpsellViewController.Present(_viewController, ViewPresentation.Immediate);
		}
		
		protected override void HandleStateExitedOrDestroyed()
		{
			// Dismisses the view if it is still held so it does not outlive the state.
			if (_viewController != null)
			{
				_viewController.Dismiss();
				_viewController = null;
			}
		}
		
		private void HandleUpsellButtonPressed()
		{
			AnimatorWrapper.SetTrigger("BoughtBalls");
		}

		private void HandleDeclinedUpsellButtonPressed()
		{
			AnimatorWrapper.SetTrigger("DidNotBuyBalls");
		}
		
		private void HandleBoughtExtraBalls()
		{
			DataSource.BingoGame.BoughtExtraBalls(GameContextModel<AppConstantsMessage, AppConstants>.Instance.ExtraBallsCount);
		}
	}
}
