/*
 * On entry, presents the world map and switches to the camera named BingoGameCamera, the same
 * camera the bingo room uses. There is no exit handling here; the loading states dispose the world
 * map controller.
 */
using Belsavel.Game.WorldMap;

namespace Belsavel.Game
{
	public class WorldMapStateMachineBehaviour : AppStateMachineBehaviour, IApplicationState
	{
		public WorldMapStateMachineBehaviour()
		{
		}

		#region IApplicationState implementation
		public ApplicationController ApplicationController { get; set; }
		public Lobby.LobbyController LobbyController { get; set; }
		public IBingoRoomController BingoRoomController { get; set; }
		public WorldMapController WorldMapController { get; set; }
		#endregion

		#region State Events

		protected override void HandleStateEntered()
		{
			WorldMapController.Present();
			CameraSwitcherLocator.GetCameraSwitcher().SwitchToCameraWithName("BingoGameCamera");
		}
		#endregion
	}
}
