/*
 * Tutorial step that shows a message dialog with a single Continue button, built from the tutorial
 * message. LoadFromMessage must run before OnActionStarted, because it creates the dialog info and
 * the view controller. It reads message.dialogInfo without a null check. Starting resets the
 * dismissed flag, registers OnViewDismiss and presents the dialog. Ending dismisses it only if the
 * player has not already done so. TutorialActionDialogInfo makes the exit decision from this
 * object's IsViewShown and IsViewDismissed.
 */
using Belsavel.Core;
using Belsavel.Game;
using Belsavel.UI;

namespace Belsavel.Tutorials.Actions
{
	public class TutorialActionShowContinueMessageView : TutorialAction, ITutorialActionDialogDataSource
	{
		public TutorialActionShowContinueMessageView()
		{
		}
		
		public override void OnActionStarted()
		{
			_isDialogDismissed = false;
            _viewController.SetPostDismissCallback(OnViewDismiss);
			MessageViewController.Present(_viewController, ViewPresentation.Immediate);
		}
		
		public override void OnActionEnded()
		{
			if(!_isDialogDismissed)
			{
				_viewController.Dismiss();
			}
		}
		
		public override bool IsExitConditionMet()
		{
            return _dialogInfo.IsExitConditionMet();
        }

        public override void LoadFromMessage(TutorialActionMessage message)
        {
			_dialogInfo = new TutorialActionDialogInfo(message, this);

			string header = message.dialogInfo.header; 
			string body = message.dialogInfo.body;
			string prefabName = message.dialogInfo.prefabName;
			bool blockSceneInteractions = message.dialogInfo.backButtonDismissable;

			_viewController = new MessageViewController(header, body, prefabName, AppSharedStrings.GeneralTextContinue, null, null, null, false, blockSceneInteractions, true);

            base.LoadFromMessage(message);
        }

        void OnViewDismiss()
        {
            _isDialogDismissed = true;
        }

        #region ITutorialActionDialogDataSource

        /// <summary>
        /// Always true, because the dialog is presented as soon as the step starts.
        /// </summary>
        public bool IsViewShown
        {
            get { return true; }
        }

        public bool IsViewDismissed
        {
            get { return _isDialogDismissed; }
        }

        #endregion

        MessageViewController _viewController;
        bool _isDialogDismissed;
        TutorialActionDialogInfo _dialogInfo;
	}
}
