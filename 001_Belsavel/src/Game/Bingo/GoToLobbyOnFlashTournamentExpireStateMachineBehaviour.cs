/*
 * Sends the player to the lobby when a flash tournament expires while the bingo room is in a flash
 * tournament. It listens for tournament-expired events through the EventManager, attaching on
 * entry and detaching on exit, so it listens only while the state is active.
 */
using Belsavel.Events;
using Belsavel.Game.Events;
using Belsavel.Game.Lobby;
using Belsavel.Core;
using Belsavel.Game.Tournament;

namespace Belsavel.Game.Bingo
{
	public class GoToLobbyOnFlashTournamentExpireStateMachineBehaviour : AppStateMachineBehaviour, IApplicationState, IEventListener<TournamentExpiredEvent>
	{
		public GoToLobbyOnFlashTournamentExpireStateMachineBehaviour()
		{ }

		#region IEventListener implementation
		public void OnEventReceived(TournamentExpiredEvent tournamentExpiredEvent)
		{
			// Only the first expired id is checked, so a flash id later in the list does not
			// trigger the move.
			var expiredId = tournamentExpiredEvent.ExpiredTournamentIds.GetFirst();
			if (expiredId.IsFlashTournament == false)
			{
				return;
			}

			// The room's id is checked only for being a flash tournament, not for matching the
			// expired id.
			var currentTournamentId = BingoRoomController.TournamentId;
			if (currentTournamentId.IsFlashTournament == false)
			{
				return;
			}

			ApplicationController.Instance.GoToLobby();
		}
		#endregion

		#region IApplicationState implementation
		public ApplicationController ApplicationController { get; set; }
		public LobbyController LobbyController { get; set; }
		public IBingoRoomController BingoRoomController { get; set; }
		public WorldMap.WorldMapController WorldMapController { get; set; }
		#endregion

		protected override void HandleStateEntered()
		{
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
	}
}
