/*
 * Shows the extra-balls message, then leaves the state through the "ExtraBallsEntranceFinished"
 * trigger after 1.6 simulated seconds or on an earlier dismissal, whichever comes first.
 */
using Belsavel.Core;
using Belsavel.Game;
using Belsavel.UI;
using UnityEngine;


namespace Belsavel.Game.Bingo
{
	public class ExtraBallsEntranceStateMachineBehaviour : AppStateMachineBehaviour, IBingoRoomState
	{
		public const float kSimulatedDismissDelay = 1.6f;


		private BingoGameMessageViewController _viewController;
		
		/// <summary>
		/// Set once the trigger has fired; both the dismissal handler and the timer route through
		/// MoveToNextState, and this keeps the trigger from firing twice.
		/// </summary>
		private bool _leavingState;
		
		
		public IBingoRoomStateDataSource DataSource { get; set; }
		
		public IBingoRoomStateDelegate Delegate { get; set; }
		
		
		protected override void HandleStateEntered()
		{
			_leavingState = false;
			
			_viewController = new BingoGameMessageViewController(AppSharedStrings.ExtraBallsMessageText,
				"PreBingoGameMessage");
			BingoGameMessageViewController.Present(_viewController, ViewPresentation.Immediate);
			_viewController.ViewControllerDismissed += HandleViewControllerDismissed;
		
			// The timer dismisses the view itself; if that raises the dismissed event, the
			// follow-up call here finds the flag already set.
			SimulatedTimeUtil.DoAfterDelay(kSimulatedDismissDelay, (manuallyStopped) =>
			{
				_viewController.Dismiss();
				MoveToNextState();
			});
		}

		
		private void HandleViewControllerDismissed(BingoGameMessageViewController viewController)
		{
			viewController.ViewControllerDismissed -= HandleViewControllerDismissed;
			
			MoveToNextState();
		}
		
		
		private void MoveToNextState()
		{
			if (!_leavingState)
			{
				AnimatorWrapper.SetTrigger("ExtraBallsEntranceFinished");
				_leavingState = true;
			}
		}
	}
}
