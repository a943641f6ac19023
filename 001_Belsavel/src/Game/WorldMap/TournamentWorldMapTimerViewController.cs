/*
 * Puts one tournament room's countdown canvas on the world map and supplies it with times. Present
 * shows the view at once, not through a presentation queue. The named view manager finds, reuses
 * or creates the prefab, which is then configured with this controller as data source, subscribed
 * for dismissal and shown. The data-source getters read the room against the current time on every
 * access.
 */
namespace Belsavel.Game.WorldMap
{
    using System;
    using UnityEngine;
    using Belsavel.Core;
    using Belsavel.UI;
    using Belsavel.Game.Tournament;

    /// <summary>
    /// Shows one tournament's countdown on the world map, in the canvas prefab given, under the
    /// named view manager; between tournaments the canvas shows its loading text instead.
    /// </summary>
    public class TournamentWorldMapTimerViewController : IDisposable, ITournamentWorldMapTimerViewDataSource, IViewEventSubscriber, IViewDismissSubscriber
    {
        private readonly string _viewManagerName;
        private readonly string _prefabName;
        private readonly ITournamentRoomData _tournamentRoom;

        private ReusableView _reusableView;

        public TournamentWorldMapTimerViewController(string viewManagerName, string prefabName, ITournamentRoomData tournamentRoom)
        {
            _viewManagerName = viewManagerName;
            _prefabName = prefabName;
            _tournamentRoom = tournamentRoom;
        }

        public static void Present(TournamentWorldMapTimerViewController viewController)
        {
            viewController.ShowView();
        }

        private void ShowView()
        {
            var viewManager = ViewManagerRegistry.NamedViewManager(_viewManagerName);
            viewManager.FindReuseOrCreate<ReusableView>(_prefabName, delegate(ReusableView view) {
                _reusableView = view;
                _reusableView.GetComponent<TournamentWorldMapTimerView>().Configure(this);
                _reusableView.SubscribeToViewEvents(this);
                _reusableView.Show();
            });
        }

        /// <summary>
        /// Drops the view reference, so a later Dispose has nothing to hide.
        /// </summary>
        public void OnViewDismiss(GameObject view)
        {
            if (_reusableView != null)
            {
                _reusableView.UnsubscribeToViewEvents(this);
                _reusableView = null;
            }
        }

        /// <summary>
        /// Hides the view only while one is still held; after a dismissal this does nothing.
        /// </summary>
        public void Dispose()
        {
            if (_reusableView != null)
            {
                _reusableView.Hide();
            }
        }

        #region ITournamentWorldMapTimerViewDataSource

        public bool ShouldShowLoadingText
        {
            // Loading text shows whenever the room reports itself inactive at the current time.
            get { return !_tournamentRoom.IsActive(TimeUtils.Now); }
        }

        public long RemainingTime
        {
            get { return _tournamentRoom.GetTimeRemaining(TimeUtils.Now); }
        }

        #endregion
    }
}
