/*
 * On entry, passes the current world and room ids to the lobby controller, switches to the lobby
 * camera and starts the first-time tutorial flow when needed. With no ApplicationController
 * assigned, entry does nothing.
 */
using Belsavel.Game.Lobby;

namespace Belsavel.Game
{
	public class LobbyStateMachineBehaviour : AppStateMachineBehaviour, IApplicationState
	{
		public LobbyStateMachineBehaviour()
		{
		}

		#region IApplicationState implementation
		public ApplicationController ApplicationController { get; set;  }
		public LobbyController LobbyController { get; set; }
		public IBingoRoomController BingoRoomController { get; set; }
		public WorldMap.WorldMapController WorldMapController { get; set; }
		#endregion

		#region State Events

		protected override void HandleStateEntered()
		{
			if (ApplicationController != null)
			{
				int roomId = ApplicationController.GetCurrentRoomId();
				int worldId = ApplicationController.GetCurrentWorldId();

				// The world id comes first in this call, the reverse of the reads above.
				LobbyController.SetCurrentWorldAndRoomId(worldId, roomId);
				CameraSwitcherLocator.GetCameraSwitcher().SwitchToCameraWithName("LobbyGameCamera");
				Tutorials.FTUE.StartIfNecessary();
			}
		}
		#endregion
	}
}
