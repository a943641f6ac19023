using Belsavel.Tutorials;

namespace Belsavel.Game.Tutorials.Actions
{
	/// <summary>
	/// Starts the tutorial room's game on the first-play game data (AppConstants.FTUEGameData) and
	/// shows the game in the HUD, as a room's race-for-bingo state does.
	/// </summary>
	public class TutorialActionStartGame : TutorialAction
	{
		public override void OnActionStarted()
		{
			IBingoRoomController roomController = ApplicationController.Instance.BingoRoomController;
			roomController.HandleGameDataReceived(AppConstants.Instance.FTUEGameData);
			roomController.BingoGameHUD.AttachSubviewControllers(roomController.GameHudSubviewControllerDataProvider.GetGameHUDSubviewControllersConfig());
			roomController.BingoGameHUD.GoToInBingoGame();
		}

		public override void OnActionEnded()
		{
		}
	}
}
