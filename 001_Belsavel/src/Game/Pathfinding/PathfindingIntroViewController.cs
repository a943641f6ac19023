/*
 * Presents the intro dialog through the shared ViewPresentationManager queue and tracks whether it
 * is shown or dismissed. Present pushes ShowView. When ShowView runs, it reuses or creates the
 * dialog, configures its PathfindingIntroView with the stored config, subscribes this controller
 * to view events and shows the dialog. The show-begin and dismiss callbacks flip IsViewShown and
 * IsViewDismissed. Dismissal also removes ShowView from the queue and unsubscribes.
 */
using Belsavel.Core;
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.Game.Pathfinding
{
    public class PathfindingIntroViewController : IConfigurable<PathfindingIntroViewConfig>, IViewEventSubscriber, IViewShowBeginSubscriber, IViewDismissSubscriber
    {
        private ReusableDialog _reusableDialog;
        private PathfindingIntroViewConfig _config;

        public PathfindingIntroViewController(PathfindingIntroViewConfig config)
        {
            Configure(config);
        }

        public bool IsViewDismissed { get; private set; }
        public bool IsViewShown { get; private set; }

        #region Configuration

        public void Configure(PathfindingIntroViewConfig config)
        {
            _config = config;
        }
        
        #endregion
        
        #region View Presentation

        public static void Present(PathfindingIntroViewController controller)
        {
            Singleton<ViewPresentationManager>.Instance.Push(controller.ShowView, ViewPresentation.Immediate);
        }

        private void ShowView()
        {
            const string dialogName = "PathfindingIntroDialog";

            ViewManagerRegistry.MainViewManager.ReuseOrCreate<ReusableDialog>(dialogName, (reusableDialog) =>
            {
            // If no dialog is provided, or it has no PathfindingIntroView, nothing is shown and
            // _reusableDialog keeps its earlier value. In that case Dismiss has no new dialog to
            // hide.
            if (reusableDialog == null)
            {
            	return;
            }

            var view = reusableDialog.GetComponent<PathfindingIntroView>();
            if(view == null)
            {
            	return;                
            }

                view.Configure(_config);

                _reusableDialog = reusableDialog;

                _reusableDialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
                _reusableDialog.SubscribeToViewEvents(this);
                _reusableDialog.Show();
            });
        }

        public void Dismiss()
        {
            if (_reusableDialog != null)
            {
                _reusableDialog.Hide();
            }
        }

        public void OnViewShowBegin(GameObject view)
        {
            IsViewShown = true;
            IsViewDismissed = false;
        }
        
        public void OnViewDismiss(GameObject view)
        {
            // Takes the ShowView entry that Present pushed out of the presentation queue once the
            // dialog is gone.
            Singleton<ViewPresentationManager>.Instance.Remove(ShowView);
            _reusableDialog.UnsubscribeToViewEvents(this);

            IsViewDismissed = true;
            IsViewShown = false;
        }
        
        #endregion
    }
}
