/*
 * On entry, asks the ApplicationController which state to start in and navigates there.
 */
using Belsavel.Game.Lobby;

namespace Belsavel.Game
{
	public class DecideInitialStateStateMachineBehaviour : AppStateMachineBehaviour, IApplicationState
	{
		public DecideInitialStateStateMachineBehaviour()
		{
		}

		#region IApplicationState implementation
		public ApplicationController ApplicationController { get; set; }
		public LobbyController LobbyController { get; set; }
		public IBingoRoomController BingoRoomController { get; set; }
		public WorldMap.WorldMapController WorldMapController { get; set; }
		#endregion

		#region State Events
		protected override void HandleStateEntered()
		{
			InitialApplicationState initialState = ApplicationController.GetInitialApplicationState();

			// Only Lobby leads to the lobby; every other InitialApplicationState value, including
			// any added later, goes to the world map.
			if (initialState == InitialApplicationState.Lobby)
			{
				ApplicationController.GoToLobby();
			}
			else
			{
				ApplicationController.GoToWorldMap();
			}
		}
		#endregion
	}
}
