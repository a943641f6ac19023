/*
 * On entry, closes open HUD dialogs, presents a transition message built from the data source's
 * transition name and the room's voice prefix, and waits for it to be dismissed before firing the
 * animator's "NoMoreBingosFinished" trigger.
 */
using Belsavel.Game;
using Belsavel.UI;
using UnityEngine;


namespace Belsavel.Game.Bingo
{
	public class BingoTransitionStateMachineBehaviour : AppStateMachineBehaviour, IBingoRoomState
	{
		public IBingoRoomStateDataSource DataSource { get; set; }
		
		public IBingoRoomStateDelegate Delegate { get; set; }
		
		
		protected override void HandleStateEntered()
		{
			DataSource.BingoGameHUD.CloseDialogs();
			
			
			var viewController = new BingoTransitionMessageViewController(
				DataSource.BingoTransitionName, DataSource.Room.VoicePrefix);
			
			BingoTransitionMessageViewController.Present(viewController, ViewPresentation.Immediate);

			viewController.ViewControllerDismissed += HandleViewControllerDismissed;
		}
		
		private void HandleViewControllerDismissed(BingoTransitionMessageViewController viewController)
		{
			// Unsubscribes first so a repeated dismissal cannot fire the trigger again.
			viewController.ViewControllerDismissed -= HandleViewControllerDismissed;
			
			AnimatorWrapper.SetTrigger("NoMoreBingosFinished");
		}
	}
}
