/*
 * Presents the simulated-players HUD panel and keeps it in sync with two event sources. On Present
 * it finds or creates the named canvas and configures it with the current bingos-left and
 * extra-ball counts. It then subscribes to the simulated players' and ball caller's events and
 * shows the view. Each event rebuilds the whole view config, while the player count, cards in play
 * and win-pattern flag stay fixed from construction. Dismiss hides the view, and the dismiss
 * callback then removes every listener and drops the view references.
 */
using Belsavel.Core;
using Belsavel.Game.Bingo;
using Belsavel.UI;

namespace Belsavel.Game {
    public class SimulatedPlayersViewController : IHUDSubviewPresenter, IViewEventSubscriber, IViewDismissSubscriber {
        private SimulatedPlayersView _simulatedPlayersView;
        /// <summary>
        /// Starts as a null object, but the constructor always overwrites it with the argument.
        /// </summary>
        private ISimulatedPlayers _simulatedPlayers = new NullSimulatedPlayers();
        private IBallCallerViewDataSource _ballCallerDataSource;
        private ReusableView _reusableView;
        private int _playerCount;
        private int _cardsInPlay;
        private bool _showWinPatterns;

        public SimulatedPlayersViewController(ISimulatedPlayers simulatedPlayers, IBallCallerViewDataSource ballCaller, SimulatedPlayersInformation data, bool showWinPatterns) {
            _simulatedPlayers = simulatedPlayers;
            _ballCallerDataSource = ballCaller;
            _playerCount = data.PlayerCount;
            _cardsInPlay = data.CardsInPlay;
            _showWinPatterns = showWinPatterns;
        }

        public void Present() {
            ShowView();
        }

        private void ShowView() {
            ViewManagerRegistry.NamedViewManager("BingoInfoAndBingoLeftContainer").FindReuseOrCreate("BingoInfoAndBingoLeftCanvas", (ReusableView view) => {
                _simulatedPlayersView = view.GetComponent<SimulatedPlayersView>();
                // Refresh runs before _reusableView is set, but it only needs
                // _simulatedPlayersView, which is assigned just above.
                Refresh(_simulatedPlayers.NumberOfBingosLeft, _ballCallerDataSource.ExtraBallCount);
                _reusableView = view;

                // Both Add methods remove their handlers first, so presenting again does not
                // subscribe them twice.
                AddSimulatedPlayerListeners();
                AddBallCallerDataSourceListeners();
                view.SubscribeToViewEvents(this);
                view.Show();
            });
        }

        public void Dismiss() {
            // Null before the view callback has run and again after dismissal, so an early or
            // repeated Dismiss does nothing.
            if (_reusableView != null) {
                _reusableView.Hide();
            }
        }

        void HandleExtraBallCountChanged(int extraBallsCount) {
            // Events can arrive while no view is attached; they are ignored until the view
            // callback sets it.
            if (_simulatedPlayersView == null) {
                return;
            }
            Refresh(_simulatedPlayers.NumberOfBingosLeft, extraBallsCount);
        }

        void HandlePlayerBingoed(int bingoCalledNumber) {
            // The called number, for example 3, is turned into its ordinal form by StringUtils and
            // inserted into the shared format string.
            string gotBingoText = string.Format(AppSharedStrings.GeneralYouGotBingoText, StringUtils.GetOrdinalNumber(bingoCalledNumber));
            _simulatedPlayersView.ShowPlayerGotBingoPopUp(gotBingoText);
        }

         void HandleSimulatedPlayerBingoed(int bingoCalledNumber) {
            string gotBingoText = string.Format(AppSharedStrings.PlayerGotBingoTextFormatGeneral, StringUtils.GetOrdinalNumber(bingoCalledNumber));
            _simulatedPlayersView.ShowPlayerGotBingoPopUp(gotBingoText);
        }

        void HandleNumberOfBingosLeftChanged(int bingosLeftCount) {
            Refresh(bingosLeftCount, _ballCallerDataSource.ExtraBallCount);
        }

        void Refresh(int bingosLeftCount, int extraBallsCount) {
            if (_simulatedPlayersView == null) {
                return;
            }

            // isExtraBallState is read live from the ball caller, so any refresh, including one
            // triggered by a bingos-left change, switches containers when IsCallingExtraBalls
            // changes.
            _simulatedPlayersView.Configure(new SimulatedViewConfig() {
                isExtraBallState = _ballCallerDataSource.IsCallingExtraBalls,
                bingosLeftCountText = bingosLeftCount.ToString(),
                peopleInRoomText = _playerCount.ToString(),
                cardsInPlayText = _cardsInPlay.ToString(),
                extraBallCountText = extraBallsCount.ToString(),
                shouldShowWinPatterns = _showWinPatterns
            });
        }

        public void OnViewDismiss(UnityEngine.GameObject view) {
            // Handlers are removed in this dismiss callback, not in Dismiss, so they stay attached
            // until the view reports its dismissal.
            RemoveSimulatedPlayerListeners();
            RemoveBallCallerDataSourceListeners();

            if (_simulatedPlayersView != null) {
                _simulatedPlayersView = null;
            }

            _reusableView = null;
        }

        void AddSimulatedPlayerListeners() {
            RemoveSimulatedPlayerListeners();
            _simulatedPlayers.SimulatedPlayerBingoed += HandleSimulatedPlayerBingoed;
            _simulatedPlayers.NumberOfBingosLeftChanged += HandleNumberOfBingosLeftChanged;
            _simulatedPlayers.PlayerBingoed += HandlePlayerBingoed;
        }

        public void RemoveSimulatedPlayerListeners() {
            if (_simulatedPlayers != null) {
                _simulatedPlayers.SimulatedPlayerBingoed -= HandleSimulatedPlayerBingoed;
                _simulatedPlayers.NumberOfBingosLeftChanged -= HandleNumberOfBingosLeftChanged;
                _simulatedPlayers.PlayerBingoed -= HandlePlayerBingoed;
            }
        }

        void AddBallCallerDataSourceListeners() {
            RemoveBallCallerDataSourceListeners();
            _ballCallerDataSource.ExtraBallCountChanged += HandleExtraBallCountChanged;
        }

        void RemoveBallCallerDataSourceListeners() {
            if (_ballCallerDataSource != null) {
                _ballCallerDataSource.ExtraBallCountChanged -= HandleExtraBallCountChanged;
            }
        }
    }
}
