/*
 * Offers the first-time tutorial if the tutorial manager says it can still be played.
 * StartIfNecessary returns early otherwise; if not, it presents a yes/no dialog immediately. Yes
 * asks the tutorial manager to play the tutorial. No queues a tutorial-skipped change event for
 * the same tutorial id and then raises OnCancelTutorial.
 */
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Tutorials;
using Belsavel.UI;
namespace Belsavel.Game.Tutorials
{
    public class FTUE
    {
        /// <summary>
        /// Static, so subscribers stay attached across dialogs; it fires only after the skip change
        /// event has been queued.
        /// </summary>
        public static S8Event OnCancelTutorial = new S8Event();

        public static void StartIfNecessary()
        {
            if(!TutorialManager.Instance.CanPlayTutorial(AppConstants.Instance.FTUETutorialId))
            {
                return;
            }
                                               
            MessageViewController tutorialMessageView = 
                new MessageViewController(AppStrings.Instance.StringForKey("TUTORIAL_START_HEADER"),
			                              AppStrings.Instance.StringForKey("TUTORIAL_START_BODY"),
                                          "MessageTwoActionsDialog",
                                          AppStrings.Instance.StringForKey("DIALOG_YES"), // okay
                                          AppStrings.Instance.StringForKey("DIALOG_NO"), //cancel
                                          StartTutorial,
                                          CancelTutorial,
                                          false,
                                          true,
                                          false);
            MessageViewController.Present(tutorialMessageView, ViewPresentation.Immediate);
        }

        static void StartTutorial()
        {
            TutorialManager.Instance.PlayTutorial(AppConstants.Instance.FTUETutorialId);
        }

        static void CancelTutorial()
        {
            TutorialSkippedChangeEventMessage message = new TutorialSkippedChangeEventMessage(AppConstants.Instance.FTUETutorialId);
            ChangeEventController.Instance.AddChangeEvent(message);

            OnCancelTutorial.Invoke();
        }
    }
}
