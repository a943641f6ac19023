/*
 * Sandbox bingo-room state that shows the HUD countdown and runs a waiting countdown with the
 * room's character image and voice prefix. When the countdown finishes, it passes the cached game
 * data to the delegate and fires the animator's CountdownComplete trigger. Leaving or destroying
 * the state unhooks and disposes the countdown and dismisses the processing view.
 */
using System;

using Belsavel.Core;
using Belsavel.Game.Bingo;
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.Game.Sandbox {
	public class SandboxRequestAndCountdownStateMachineBehaviour : AppStateMachineBehaviour, IBingoRoomState {
		/// <summary>
		/// Starts as a null countdown, so the exit cleanup has an object to work on even if the
		/// state was never entered.
		/// </summary>
		private IWaitingCountdown _waitingCountdown = new NullWaitingCountdown();
		public int waitTime = 3;

		public IBingoRoomStateDataSource DataSource { get; set; }
		public IBingoRoomStateDelegate Delegate { get; set; }

		/// <summary>
		/// Uses DataSource, so DataSource must be assigned before the state is entered.
		/// </summary>
		protected override void HandleStateEntered() {
			DataSource.BingoGameHUD.GoToCountDown();
			_waitingCountdown = new WaitingCountdown(waitTime, DataSource.Room.CharacterImageName, DataSource.Room.VoicePrefix);
			_waitingCountdown.StartCountingDown();
			_waitingCountdown.FinishedCountdown += HandleFinishedCountdown;
			_waitingCountdown.WaitTimeUpdated += HandleCountdownTimeUpdated;
		}

		protected override void HandleStateExitedOrDestroyed() {
			if (_waitingCountdown != null) {
				_waitingCountdown.WaitTimeUpdated -= HandleCountdownTimeUpdated;
				_waitingCountdown.FinishedCountdown -= HandleFinishedCountdown;
				_waitingCountdown.Dispose();
				_waitingCountdown = null;
			}

			ProcessingViewController.Dismiss();
		}

		private void HandleCountdownTimeUpdated(float timeLeft) {
		}

		/// <summary>
		/// Unhooks both handlers first, so the delegate is called once per countdown. The data
		/// comes from the cached GameContextModel and not from a request.
		/// </summary>
		private void HandleFinishedCountdown() {
			_waitingCountdown.WaitTimeUpdated -= HandleCountdownTimeUpdated;
			_waitingCountdown.FinishedCountdown -= HandleFinishedCountdown;

			Delegate.HandleGameDataReceived(GameContextModel<GameDataMessage, BingoGameData>.Instance.GameData);
			AnimatorWrapper.SetTrigger("CountdownComplete");
		}
	}
}
