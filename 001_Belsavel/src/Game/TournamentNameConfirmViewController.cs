/*
 * Holds a user name, a Facebook user id and a leaderboard callback, and presents a fresh
 * confirmation dialog that reads them. Present queues ShowView directly with the presentation
 * manager. ShowView creates a new Dialog each time, configures its view with this object as data
 * source and delegate, and subscribes for dismissal. No dialog reference is kept, so OnViewDismiss
 * fetches the Dialog from the dismissed GameObject to unsubscribe.
 */
using System;
using Belsavel.Core;
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.Game
{
    public class TournamentNameConfirmViewController : ITournamentNameConfirmViewDataSource, ITournamentNameConfirmViewDelegate, IViewEventSubscriber, IViewDismissSubscriber
    {
        private string _userName;
        private string _fbUserId;

        private Action _visitLeaderboardAction;

        public TournamentNameConfirmViewController(string userName, string fbUserId, Action visitLeaderboardAction)
        {
            _userName = userName;
            _fbUserId = fbUserId;

            _visitLeaderboardAction = visitLeaderboardAction;
        }

        /// <summary>
        /// Passes ShowView itself as the queued action, so the dialog is created when the
        /// presentation manager runs it.
        /// </summary>
        public static void Present(TournamentNameConfirmViewController controller, ViewPresentation type)
        {
            ViewPresentationManager.Instance.Push(controller.ShowView, type);
        }

        private void ShowView()
        {
            // Uses Create rather than ReuseOrCreate, so every showing gets a new dialog instance.
            ViewManagerRegistry.MainViewManager.Create<Dialog>("TournamentNameConfirmDialog", (dialog) =>
                {
                    var view = dialog.GetComponent<TournamentNameConfirmView>();
                    view.Configure(new TournamentNameConfirmViewConfig()
                        {
                            dataSource = this, 
                            viewDelegate = this,
                        });
                    dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
                    dialog.SubscribeToViewEvents(this);
                    dialog.Show();
                });
        }

        public void OnViewDismiss(GameObject view)
        {
            ViewPresentationManager.Instance.Remove(ShowView);
            // Gets the Dialog component from the dismissed object because the controller stores no
            // reference to it.
            view.GetComponent<Dialog>().UnsubscribeToViewEvents(this);
        }

        public string UserName
        {
            get { return _userName; }
        }

        public string FbUserId
        {
            get { return _fbUserId; }
        }

        /// <summary>
        /// Runs the callback given to the constructor, unchanged.
        /// </summary>
        public void HandleVisitLeaderboard()
        {
            _visitLeaderboardAction();
        }
    }
}
