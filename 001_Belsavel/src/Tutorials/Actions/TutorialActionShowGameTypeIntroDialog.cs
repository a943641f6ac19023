/*
 * Tutorial step that shows the intro view for the current room's game type, using the game type's
 * display info and the room's character image. LoadFromMessage builds the dialog info that decides
 * the exit. The view controller is created only in OnActionStarted, so IsViewShown,
 * IsViewDismissed and OnActionEnded all need the step to have started. Ending always dismisses the
 * view.
 */
using Belsavel.Game.Bingo;
using Belsavel.Game.Tutorials;
using Belsavel.Game;
using Belsavel.Tutorials;
using Belsavel.UI;

using GameTypeIntroViewController = Belsavel.Game.Tutorials.GameTypeIntroViewController;

namespace Belsavel.Tutorials.Actions
{
	public class TutorialActionShowGameTypeIntroDialog : TutorialAction, ITutorialActionDialogDataSource
	{
		public TutorialActionShowGameTypeIntroDialog()
		{
		}
		
		public override void OnActionStarted()
		{
			// The room comes from the application's current room id, not from the tutorial
			// message.
			int roomId = ApplicationController.Instance.GetCurrentRoomId();
            IRoom room = RoomList.Instance.LoadById(roomId);
            GameType gameType = GameTypeList.Instance.LoadById(room.GameTypeId);

			GameTypeIntroViewControllerConfig config = new GameTypeIntroViewControllerConfig() {
				displayInfo = gameType.DisplayInfo,
				characterImageName = room.CharacterImageName
			};

			_viewController = new GameTypeIntroViewController(config);
			GameTypeIntroViewController.Present(_viewController);
		}
		
		public override void OnActionEnded()
		{
			_viewController.Dismiss();
		}
		
		public override bool IsExitConditionMet()
		{
            return _dialogInfo.IsExitConditionMet();
        }
		
		public override void LoadFromMessage(TutorialActionMessage message)
		{
			_dialogInfo = new TutorialActionDialogInfo(message, this);
			
			base.LoadFromMessage(message);
		}
		
		#region ITutorialActionDialogDataSource
		
		public bool IsViewShown
		{
			get { return _viewController.IsViewShown; }
		}
		
		public bool IsViewDismissed
		{
			get { return _viewController.IsViewDismissed; }
		}
		#endregion
		
		GameTypeIntroViewController _viewController;
		TutorialActionDialogInfo _dialogInfo;
	}
}
