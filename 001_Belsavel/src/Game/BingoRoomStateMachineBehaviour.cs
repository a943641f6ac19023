/*
 * Prepares the bingo room on entry. It reads the current room and world ids. For a tournament
 * world it gives the room controller that room's tournament id, and otherwise a default
 * TournamentId. Then it sets the room id and switches to the bingo camera. Leaving the state
 * resets the room controller.
 */
using Belsavel.Core;
using Belsavel.Game.Tournament;

namespace Belsavel.Game
{
	public class BingoRoomStateMachineBehaviour : AppStateMachineBehaviour, IApplicationState
	{
		public BingoRoomStateMachineBehaviour()
		{
		}

		#region IApplicationState implementation
		public ApplicationController ApplicationController { get; set; }
		public Lobby.LobbyController LobbyController { get; set; }
		public IBingoRoomController BingoRoomController { get; set; }
		public WorldMap.WorldMapController WorldMapController { get; set; }
		#endregion

		#region State Events

		protected override void HandleStateEntered()
		{
			int roomId = ApplicationController.GetCurrentRoomId();
			IWorld world = GameContextModel<WorldListMessage, WorldManager>.Instance.LoadById(ApplicationController.GetCurrentWorldId());

			if (world.IsTournament)
			{
				ITournamentManager tournamentManager = TournamentManagerFactory.GetManager();
				ITournamentRoomData tournamentRoomData = tournamentManager.LoadTournamentDataByRoomId(roomId);

				BingoRoomController.SetTournamentId(tournamentRoomData.TournamentId);
			}
			else
			{
				// Every entry sets an id, so no earlier tournament id carries over into a room in
				// a normal world.
				BingoRoomController.SetTournamentId(new TournamentId());
			}

			BingoRoomController.SetCurrentRoomId(roomId);
			CameraSwitcherLocator.GetCameraSwitcher().SwitchToCameraWithName("BingoGameCamera");
		}

		protected override void HandleStateExitedOrDestroyed()
		{
			if (BingoRoomController != null)
			{
				BingoRoomController.Reset();
			}
		}
		#endregion
	}
}
