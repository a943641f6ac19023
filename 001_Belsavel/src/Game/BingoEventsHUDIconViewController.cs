/*
 * Feeds the bingo HUD icon. Each data source property queries the event manager's active event on
 * every read, so nothing is cached. Configure receives the view; Present configures it and
 * subscribes to the bingo event update and change notifications, and Dismiss drops the view and
 * unsubscribes. Every notification triggers a refresh of the view. A tap passes the active event's
 * id to the manager's HUD icon handler.
 */
using System;
using Belsavel.Core;
using Belsavel.Game.BingoEvents;
using Belsavel.LimitedTimeEvents;

namespace Belsavel.Game
{
    public class BingoEventsHUDIconViewController : IBingoEventsHUDIconViewDelegate,
        IBingoEventsHUDIconViewDataSource, IHUDSubviewPresenter, IConfigurable<BingoEventsHUDIconView>
    {
        private BingoEventsHUDIconView _view;

        public bool IsVisible
        {
            get
            {
                var currentEvent = ManagedSingleton<LimitedTimeEventManager>.Instance.ActiveEventUserCanParticipateIn();
                if (!currentEvent.IsValid())
                {
                    return false;
                }

                // A valid event that has expired still hides the icon.
                if (currentEvent.IsExpiredEvent())
                {
                    return false;
                }

                return true;
            }
        }

        public string IconImage
        {
            get
            {
                var bingoEvent = ManagedSingleton<LimitedTimeEventManager>.Instance.ActiveEventUserCanParticipateIn() as BingoEvent;
                if (bingoEvent == null)
                {
                    // When the active event is not a bingo event, an empty name is returned rather
                    // than null.
                    return String.Empty;
                }

                return bingoEvent.IconImage;

            }
        }

        public long TimeRemaining
        {
            get
            {
                var limitedTimeEvent = ManagedSingleton<LimitedTimeEventManager>.Instance.ActiveEventUserCanParticipateIn();
                // The result is clamped at zero; for example, EndTime 1000 and Now 1200 give 0
                // rather than -200, which makes the view stop its countdown.
                return Math.Max(0, limitedTimeEvent.EndTime - TimeUtils.Now);

            }
        }

        public void Present()
        {
            ShowView();
        }

        private void ShowView()
        {
            // Present before Configure does nothing, including subscribing, so the later Dismiss
            // removes handlers that were never added.
            if (_view == null)
            {
                return;
            }

            _view.Configure(new BingoEventsHUDIconViewConfig
            {
                Delegate = this,
                DataSource = this
            });

            // Each Present adds another subscription, so each Present needs its own matching
            // Dismiss.
            BingoEventDelegate.OnLimitedTimeEventUpdated += HandleOnLimitedtimeEventUpdated;
            BingoEventDelegate.OnLimitedTimeEventChanged += HandleOnLimitedtimeEventChanged;
        }

        public void Dismiss()
        {
            _view = null;
            BingoEventDelegate.OnLimitedTimeEventUpdated -= HandleOnLimitedtimeEventUpdated;
            BingoEventDelegate.OnLimitedTimeEventChanged -= HandleOnLimitedtimeEventChanged;
        }

        private void Refresh()
        {
            // This guard covers notifications that arrive while no view is set.
            if (_view != null)
            {
                _view.Refresh();
            }
        }

        public void Configure(BingoEventsHUDIconView view)
        {
            _view = view;
        }

        private void HandleOnLimitedtimeEventUpdated(bool forceUpdate, ILimitedTimeEventDelegate eventDelegate)
        {
            Refresh();
        }

        private void HandleOnLimitedtimeEventChanged()
        {
            Refresh();
        }

        public void OnBingoEventsButtonPressed()
        {
            ILimitedTimeEvent currentEvent = ManagedSingleton<LimitedTimeEventManager>.Instance.ActiveEventUserCanParticipateIn();
            ManagedSingleton<LimitedTimeEventManager>.Instance.HandleTimerIconViewHudIconTapped(currentEvent.EventId);
        }
    }
}
