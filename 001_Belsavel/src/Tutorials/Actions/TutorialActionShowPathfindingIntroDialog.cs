/*
 * Tutorial step that shows the pathfinding intro view for the current room. LoadFromMessage copies
 * the header, body and character image from the message's dialog info when it is present.
 * OnActionStarted prefers each of those over a default: the room's display name, the localized
 * pathfinding intro body, and an image name built from the room id. The dialog info made in
 * LoadFromMessage decides when the step exits, and the view controller exists only after the step
 * starts.
 */
using Belsavel.Core;
using Belsavel.Game.Pathfinding;
using Belsavel.Game;
using Belsavel.Tutorials;
using Belsavel.UI;
using System;

using PathfindingIntroViewController = Belsavel.Game.Pathfinding.PathfindingIntroViewController;

namespace Belsavel.Tutorials.Actions
{
	public class TutorialActionShowPathfindingIntroDialog : TutorialAction, ITutorialActionDialogDataSource
	{
		public TutorialActionShowPathfindingIntroDialog()
		{
		}
		
		public string Title
		{
			get;
			private set;
		}
		
		public string BodyText
		{
			get;
			private set; 
		}
		
		public string ImageName
		{
			get;
			private set; 
		}
		
		public override void OnActionStarted()
		{
			int roomId = ApplicationController.Instance.GetCurrentRoomId();
			
			IRoom room = RoomList.Instance.LoadById(roomId);
			string title = room.DisplayName;
			string bodyText = AppStrings.Instance.StringForKey("PATHFINDING:INTRO_TUTORIAL_BODY");
			// For room id 3 this gives "room3_tutorial.png".
			string characterImageName = String.Format("room{0}_tutorial.png", roomId);
			
			// Each field falls back on its own when its message value is null or empty, so a
			// message with only a header keeps the default body and image.
			PathfindingIntroViewConfig config = new PathfindingIntroViewConfig() {
				title = !String.IsNullOrEmpty(Title) ? Title : title,
				bodyText = !String.IsNullOrEmpty(BodyText) ? BodyText : bodyText,
				imageName = !String.IsNullOrEmpty(ImageName) ? ImageName : characterImageName
			};
			
			_viewController = new PathfindingIntroViewController(config);
			PathfindingIntroViewController.Present(_viewController);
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
			// Without dialog info the three properties stay null, and every field uses its
			// default.
			if(message.dialogInfo != null)
			{
				Title = message.dialogInfo.header;
				BodyText = message.dialogInfo.body;
				ImageName = message.dialogInfo.characterImage;
			}
			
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
		
		PathfindingIntroViewController _viewController;
		TutorialActionDialogInfo _dialogInfo;
	}
}
