/*
 * Presents the dialog telling the user they need more coins for a tournament. ShowView creates the
 * dialog, gives this controller to the view as its delegate and subscribes for dismissal. Dismiss
 * hides it only while a dialog reference is held. Play Now runs the action that goes to the
 * highest room in the world.
 */
using Belsavel.Core;
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.Game
{
    public class TournamentNeedMoreCoinsViewController : ITournamentNeedMoreCoinsViewDelegate, IViewEventSubscriber, IViewDismissSubscriber
    {
        /// <summary>
        /// Set in the ShowView callback and cleared on dismissal; Dismiss checks it before hiding.
        /// </summary>
        private Dialog _view;

        public static void Present(TournamentNeedMoreCoinsViewController controller, ViewPresentation type)
        {
            ViewPresentationManager.Instance.Push(controller.ShowView, type);
        }

        private void ShowView()
        {
            ViewManagerRegistry.MainViewManager.Create<Dialog>("TournamentNeedMoreCoinsDialog", (dialog) =>
                {
                    _view = dialog;
                    var view = dialog.GetComponent<TournamentNeedMoreCoinsView>();
                    view.Configure(this);
                    _view.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
                    _view.SubscribeToViewEvents(this);
                    _view.Show();
                });
        }

        /// <summary>
        /// Does nothing when no dialog is showing, for example before ShowView runs or after
        /// dismissal.
        /// </summary>
        public void Dismiss()
        {
            if (_view != null)
            {
                _view.Hide();
            }
        }

        public void OnViewDismiss(GameObject view)
        {
            ViewPresentationManager.Instance.Remove(ShowView);
            _view.UnsubscribeToViewEvents(this);
            _view = null;
        }

        /// <summary>
        /// Runs the navigation action only; closing the dialog is left to Dismiss or the dialog's
        /// own hide behaviour.
        /// </summary>
        public void HandlePlayNow()
        {
            GameActionGoToHighestRoomInWorld action = new GameActionGoToHighestRoomInWorld();
            action.Execute();
        }
    }
}
