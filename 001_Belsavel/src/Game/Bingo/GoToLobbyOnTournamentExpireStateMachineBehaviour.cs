/*
 * Returns the player to the lobby when the room's tournament is no longer active. It checks once
 * on entry and again on each TournamentExpiredEvent received while the state is active. A
 * non-flash tournament room whose id the tournament manager no longer lists as active gets a
 * dialog whose continue button calls the application's GoToLobby.
 */
using Messenger;
using Belsavel.Core;
using Belsavel.Events;
using Belsavel.Game;
using Belsavel.Game.Events;
using Belsavel.Game.Pathfinding;
using Belsavel.Game.Tournament;
using Belsavel.UI;
using UnityEngine;


namespace Belsavel.Game.Bingo
{
	/// <summary>
	/// Shows a message that returns the player to the lobby when the room's tournament has expired.
	/// </summary>
	public class GoToLobbyOnTournamentExpireStateMachineBehaviour : AppStateMachineBehaviour, IBingoRoomState, IEventListener<TournamentExpiredEvent>
	{
		/// <summary>
		/// Explicit implementation, so the handler is reachable only through the listener
		/// interface.
		/// </summary>
		void IEventListener<TournamentExpiredEvent>.OnEventReceived(TournamentExpiredEvent tournamentExpiredEvent)
		{
			GoToLobbyIfNecessary();
		}

		public IBingoRoomStateDataSource DataSource { get; set; }

		public IBingoRoomStateDelegate Delegate { get; set; }

		protected override void HandleStateEntered()
		{
			// Checked before attaching, so a tournament that expired before entry is caught
			// without waiting for an event.
			GoToLobbyIfNecessary();
			AttachToEvents();
		}

		protected override void HandleStateExitedOrDestroyed()
		{
			DetachFromEvents();
		}

		public void AttachToEvents()
		{
			EventManager.AttachListener<TournamentExpiredEvent>(this);
		}

		public void DetachFromEvents()
		{
			EventManager.DetachListener<TournamentExpiredEvent>(this);
		}

		private void GoToLobbyIfNecessary()
		{
			ITournamentManager manager = TournamentManagerFactory.GetManager();
			if (DataSource.IsTournament && !DataSource.IsFlashTournament &&
			    !manager.IsRoomIdAnActiveTournament(DataSource.Room.RoomId))
			{
				DisplayTournamentExpiredMessage();
			}
		}

		private void DisplayTournamentExpiredMessage()
		{
			var messageViewController = new MessageViewController(AppSharedStrings.GeneralErrorMessageHeader,
				AppSharedStrings.TournamentHasExpired, "MessageDialog", AppSharedStrings.GeneralTextContinue,
				string.Empty, ApplicationController.Instance.GoToLobby, null, false, true, false, null);

			MessageViewController.Present(messageViewController, ViewPresentation.Immediate);
		}
	}
}
