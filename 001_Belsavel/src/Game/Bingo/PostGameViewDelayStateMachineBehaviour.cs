/*
 * Waits PostGameViewDelay simulated seconds from the app constants, then fires
 * "PostGameViewDelayFinished"; leaving the state first cancels the wait.
 */
using Belsavel.Core;
using Belsavel.Game;
using System;
using UnityEngine;


namespace Belsavel.Game.Bingo
{
	public class PostGameViewDelayStateMachineBehaviour : AppStateMachineBehaviour, IBingoRoomState
	{
		private ICoroutineHelper _delayCoroutine;
		
		public IBingoRoomStateDataSource DataSource { get; set; }
		
		public IBingoRoomStateDelegate Delegate { get; set; }
		
		
		protected override void HandleStateEntered()
		{
			_delayCoroutine = SimulatedTimeUtil.DoAfterDelay(GameContextModel<AppConstantsMessage, AppConstants>.Instance.PostGameViewDelay, (manuallyStopped) =>
			{
				// Exit stops a pending wait; the flag lets this callback skip the trigger in that
				// case.
				if (!manuallyStopped)
				{
					AnimatorWrapper.SetTrigger("PostGameViewDelayFinished");
				}
				// Cleared so exit does not stop a wait that has already completed.
				_delayCoroutine = null;
			});
		}
		
		protected override void HandleStateExitedOrDestroyed()
		{
			if (_delayCoroutine != null)
			{
				_delayCoroutine.Stop();
				_delayCoroutine = null;
			}
		}
	}
}
