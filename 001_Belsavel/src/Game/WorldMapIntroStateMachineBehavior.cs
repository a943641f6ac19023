/*
 * On entry, plays the world map intro tutorial when the world map controller says it should for
 * the player's current level. The decision rests wholly with ShouldPlayWorldMapIntroTutorial, and
 * the tutorial id comes from the app constants model.
 */
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Game.Lobby;
using Belsavel.Tutorials;

namespace Belsavel.Game
{
	public class WorldMapIntroStateMachineBehavior : AppStateMachineBehaviour, IApplicationState 
	{
		public WorldMapIntroStateMachineBehavior () 
		{
		}

		#region IApplicationState implementation
		public ApplicationController ApplicationController { get; set;  }
		public LobbyController LobbyController { get; set; }
		public IBingoRoomController BingoRoomController { get; set; }
		public WorldMap.WorldMapController WorldMapController { get; set; }
		#endregion

		protected override void HandleStateEntered () 
		{
			if(WorldMapController.ShouldPlayWorldMapIntroTutorial(GameContextModel<IUserInfoMessage, UserInfo>.Instance.Level))
			{
				TutorialManager.Instance.PlayTutorial(GameContextModel<AppConstantsMessage, AppConstants>.Instance.WorldMapIntroTutorialId);
			}
		}
	}
}
