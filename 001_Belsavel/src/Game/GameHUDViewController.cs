/*
 * Drives the game HUD through its phases: card selection, countdown, in-game and post-game, plus
 * tutorial and tournament pregame. It serves as the HUD view's datasource and delegate. Callers
 * attach subview presenters in two sets: pre-game ones through AttachPreGameSubviewControllers and
 * in-game ones through AttachSubviewControllers. A right-side container shows one of three views
 * at a time: the ball-called table, simulated players or the win-pattern cycle. Present must run
 * before the phase methods so that _gameHUDView exists, and SetRoom must run before any datasource
 * property reads the room. When the root view is dismissed, both presenter sets are dismissed and
 * cleared and the event subscriptions are removed.
 */
using System;
using UnityEngine;
using Belsavel.Core;
using Belsavel.Game.Bingo;
using Belsavel.UI;
using Belsavel.Tutorials;
using Belsavel.Tutorials.Actions;

namespace Belsavel.Game {
    public class GameHUDViewController : IGameHUDViewDatasource, IGameHUDViewDelegate, IViewEventSubscriber, IViewDismissSubscriber {
        /// <summary>
        /// Names the subview that fills the right-side container; the chosen one is presented and
        /// the other two are dismissed. It holds BallCalledTable, the enum's first value, until a
        /// phase method or the toggle sets it.
        /// </summary>
        private enum RightSideContainerViewState {
            BallCalledTable,
            SimulatedPlayers,
            WinPatternCycle
        }

        /// <summary>
        /// No-op default so that GoToTournamentPregame can invoke it when no callback was set.
        /// </summary>
        private Action _enterTournamentPregameCallback = () => { };
        private bool _areHUDButtonsInteractable = true;
        private GameHUDView _gameHUDView;
        private ReusableRootView _rootView;

        private IHUDSubviewPresenter _winPatternViewPresenter;
        private IHUDSubviewPresenter _simulatedPlayersViewPresenter;
        private IHUDSubviewPresenter _ballTrainViewPresenter;
        private IHUDSubviewPresenter _ballCalledTableViewPresenter;
        private IHUDSubviewPresenter _wheelViewPresenter;
        private IHUDSubviewPresenter _powerUpMeterViewPresenter;
        private IHUDSubviewPresenter _cardSelectViewPresenter;
        private IHUDSubviewPresenter _scratcherHUDViewPresenter;
        private IHUDSubviewPresenter _highStakesHUDViewPresenter;

        private IConfigurable<ScratcherHUDView> _scratcherHUDViewConfigurable;
        private IConfigurable<WinPatternCycleViewControllerConfig> _winPatternConfigurable;
        private IConfigurable<Action> _ballCalledTableViewConfigurable;
        
        private BallTrainView _ballTrainView;
        private ScratcherHUDView _scratcherHUDView;
        private RightSideContainerViewState _rightSideContainerViewState;
        private SettingsViewController _settingsViewController;

        private Tutorials.GameTypeIntroViewController _rulesViewController;
        private MessageViewController _confirmViewController;
        private IRoom _room;
        /// <summary>
        /// Starts false and is set false again in GoToCardSelection, so the home button leaves at
        /// once; LeaveCardSelection sets it true, after which the home button asks for confirmation
        /// first.
        /// </summary>
        private bool _showExitConfirm;
        private bool _inTournament;
        private IViewEventSubscriber _externalEventSubscriber;
        private bool _shouldDisableCardRelatedToggles;

        /// <summary>
        /// The setter also pushes the value into an open settings controller. A controller created
        /// later gets the value through its constructor in OpenSettingsDialog.
        /// </summary>
        private bool ShouldDisableCardRelatedToggles {
            get { return _shouldDisableCardRelatedToggles; }
            set
            {
                _shouldDisableCardRelatedToggles = value;
                if (_settingsViewController != null)
                {
                    _settingsViewController.ShouldDisableCardRelatedToggles = _shouldDisableCardRelatedToggles;
                }
            }
        }

        /// <summary>
        /// Support for win patterns is inferred from the pre-game configurable, so this turns false
        /// again after DisposePreGameSubviewControllers.
        /// </summary>
        private bool HasWinPattern { get { return _winPatternConfigurable != null; } } 

        /// <summary>
        /// The optional external subscriber is attached to the root view's events alongside this
        /// controller.
        /// </summary>
        public GameHUDViewController(IViewEventSubscriber viewEventSubscriber = null) {
            _externalEventSubscriber = viewEventSubscriber;
        }

        /// <summary>
        /// When false, the home, settings and info handlers return immediately; the phase methods
        /// ignore it.
        /// </summary>
        public bool AreHUDButtonsInteractable {
            get {
                return _areHUDButtonsInteractable;
            }
            set {
                _areHUDButtonsInteractable = value;
            }
        }

        public static void Present(GameHUDViewController controller) {
            controller.ShowView();
        }

        /// <summary>
        /// The view is configured and subscribed inside the callback, every time it runs.
        /// ReplaceRoot comes last, after the delegate, back button and subscribers are in place.
        /// </summary>
        void ShowView() {
            ViewManagerRegistry.MainViewManager.FindReuseOrCreate("GameHUDRootView", (ReusableRootView rootView) => {
                _gameHUDView = rootView.GetComponent<GameHUDView>();
                _gameHUDView.Configure(new GameHUDViewConfig() {
                    gameHUDViewDelegate = this,
                    gameHUDViewDatasource = this
                });

                _rootView = rootView;
                // The Android back button goes through OnHomeButtonPressed, so it obeys the same
                // interactable check and exit confirmation.
                _rootView.GetOrAddComponent<AndroidBackButtonCallbackBehaviour>().Callback = new AndroidBackButtonCallback(OnHomeButtonPressed);
                _rootView.SubscribeToViewEvents(_externalEventSubscriber);
                _rootView.SubscribeToViewEvents(this);
                _rootView.ReplaceRoot();
            });
        }

        /// <summary>
        /// Does nothing before the root view exists. Clearing of presenters and subscriptions is
        /// left to OnViewDismiss.
        /// </summary>
        public void Dismiss() {
            if (_rootView == null) {
                return;
            }
            
            IRootViewExtensions.Hide(_rootView);
        }

        /// <summary>
        /// Drops the cached dialogs, dismisses and clears both presenter sets, then unsubscribes in
        /// the reverse order that ShowView subscribed.
        /// </summary>
        public void OnViewDismiss(GameObject view) {
            _settingsViewController = null;
            _confirmViewController = null;
            DisposeGameSubviewControllers();
            DisposePreGameSubviewControllers();
            
            _rootView.UnsubscribeToViewEvents(this);
            _rootView.UnsubscribeToViewEvents(_externalEventSubscriber);
        }

        /// <summary>
        /// Handed as a callback to the ball-called table and win-pattern cycle views, so that they
        /// can return the container to simulated players.
        /// </summary>
        void OpenSimulatedPlayers() {
            _rightSideContainerViewState = RightSideContainerViewState.SimulatedPlayers;
            RefreshRightSideContainerView(_rightSideContainerViewState);
        }

        #region IGameHUDViewDataSource

        public string GameRoomName {
            get { return _room.DisplayName; }
        }

        public string CharacterImageName {
            get { return _room.CharacterImageName; }
        }

        /// <summary>
        /// A fixed price that is not read from the room.
        /// </summary>
        public int InstantBoostPrice { get { return 100; } }

        /// <summary>
        /// The simulated-players and win-pattern states set this true and the ball-called table
        /// sets it false; the view reads it on RefreshInstantBoost.
        /// </summary>
        public bool ShouldShowInstantBoost { get; private set; }

        public bool ShouldShowEnergyBetting { get {
            GameType gameType = _room.GetGameType();
            return gameType.CanBetEnergy;
        } }

        /// <summary>
        /// Hidden when the game type holds the shared null display-info instance (a reference
        /// comparison) or when its content is empty.
        /// </summary>
        public bool ShouldShowInfoButton { 
            get {
                GameType gameType = _room.GetGameType();
                if (gameType.DisplayInfo == NullGameTypeDisplayInfo.Instance) {
                    return false;
                }
                return !gameType.DisplayInfo.Content.IsEmpty();
            }
        }

        public bool ShouldShowTournamentArrow {
            get {
                return _inTournament;
            }
        }

        /// <summary>
        /// True only while a win-pattern configurable is attached.
        /// </summary>
        public bool ShouldShowCardSelectionAvatarView {
            get { return HasWinPattern; }
        }
        #endregion

        /// <summary>
        /// Refreshes the view only if it already exists.
        /// </summary>
        public void SetRoom(IRoom room, bool inTournament = false) {
            _room = room;
            _inTournament = inTournament;
            
            if (_gameHUDView != null) {
                _gameHUDView.Refresh();
            }
        }

        public void SetTournamentPregameCallback(Action enterTournamentPregameCallback) {
            _enterTournamentPregameCallback = enterTournamentPregameCallback;
        }

        #region IGameHUDViewDelegate
        /// <summary>
        /// The confirm dialog is built once, with GoToLobby as its positive action, and reused
        /// until OnViewDismiss clears it.
        /// </summary>
        void GoToLobbyConfirm() {
            if (_confirmViewController == null) {
                _confirmViewController = new MessageViewController(AppSharedStrings.GameExitConfirmDialogHeader, AppSharedStrings.GameExitConfirmDialogMessage, "MessageTwoActionsDialog", AppSharedStrings.GameExitConfirmPositiveButton, AppSharedStrings.GameExitConfirmNegativeButton, GoToLobby);
            }

            MessageViewController.Present(_confirmViewController, ViewPresentation.Immediate);
        }

        void GoToLobby() {
            ApplicationController.Instance.GoToLobby();
        }

        /// <summary>
        /// With the buttons interactable, the method branches on _showExitConfirm. During card
        /// selection the flag is false, so it goes straight to the lobby; after LeaveCardSelection
        /// the flag is true, so the confirm dialog appears instead.
        /// </summary>
        public void OnHomeButtonPressed() {
            if (!AreHUDButtonsInteractable) {
                return;
            }

            if (_showExitConfirm) {
                GoToLobbyConfirm();
            }
            else {
                GoToLobby();
            }
        }

        public void OpenSettingsDialog() {
            if (!AreHUDButtonsInteractable) {
                return;
            }

            // Created lazily with the current toggle flag; later changes reach it through the
            // ShouldDisableCardRelatedToggles setter.
            if (_settingsViewController == null) {
                _settingsViewController = new SettingsViewController(ShouldDisableCardRelatedToggles);
            }
            SettingsViewController.Present(_settingsViewController, ViewPresentation.Immediate);
        }

        public void OnInfoButtonPressed() {
            if (!AreHUDButtonsInteractable) {
                return;
            }

            // Pathfinding game types get their own intro dialog and every other type gets the
            // game-type intro; the chosen action is started directly.
            ITutorialAction action = null;
            GameType gameType = _room.GetGameType();
            if (gameType.IsPathfinding) {
                action = new TutorialActionShowPathfindingIntroDialog();
            }
            else {
                action = new TutorialActionShowGameTypeIntroDialog();
            }
            action.OnActionStarted();
        }

        /// <summary>
        /// Either dialog may never have been created, so each one is closed only if it exists.
        /// </summary>
        public void CloseDialogs() {
            if (_settingsViewController != null) {
                _settingsViewController.CloseDialog();
            }
            if (_confirmViewController != null) {
                _confirmViewController.Dismiss();
            }
        }

        public void OpenWinPattern() {
            _rightSideContainerViewState = RightSideContainerViewState.WinPatternCycle;
            RefreshRightSideContainerView(_rightSideContainerViewState);
        }

        /// <summary>
        /// Only stores the view. AttachSubviewControllers configures the ball train with this
        /// field, so it receives null if this method has not run first.
        /// </summary>
        public void PresentBallTrainView(BallTrainView ballTrainView) {
            _ballTrainView = ballTrainView;
        }

        /// <summary>
        /// Stored for GoToCardSelection, which configures it when a scratcher configurable is
        /// attached.
        /// </summary>
        public void PresentScratcherHUDView(ScratcherHUDView scratcherHUDView) {
            _scratcherHUDView = scratcherHUDView;
        }

        #endregion

        /// <summary>
        /// Toggles between the ball-called table and simulated players. From the win-pattern state,
        /// the first click goes to the ball-called table.
        /// </summary>
        public void OnBallCalledTableToggleButtonClicked() {
            _rightSideContainerViewState = _rightSideContainerViewState == RightSideContainerViewState.BallCalledTable
                ? RightSideContainerViewState.SimulatedPlayers
                : RightSideContainerViewState.BallCalledTable;
            RefreshRightSideContainerView(_rightSideContainerViewState);
        }

        /// <summary>
        /// Each Show method presents one subview, dismisses the other two and refreshes the
        /// instant-boost button; all three dereference _gameHUDView.
        /// </summary>
        void RefreshRightSideContainerView(RightSideContainerViewState rightSideContainerViewState) {
            switch (rightSideContainerViewState) {
                case RightSideContainerViewState.BallCalledTable:
                    ShowBallCalledTable();
                    break;
                case RightSideContainerViewState.SimulatedPlayers:
                    ShowSimulatedPlayers();
                    break;
                case RightSideContainerViewState.WinPatternCycle:
                    ShowWinPatternCycle();
                    break;
            }
        }

        /// <summary>
        /// Only stores the presenters and configurables; nothing is shown until GoToCardSelection.
        /// </summary>
        public void AttachPreGameSubviewControllers(GameHUDPreGameSubviewControllersConfig config) {
            _powerUpMeterViewPresenter = config.powerUpMeterViewPresenter;
            _cardSelectViewPresenter = config.cardSelectViewPresenter;
            _highStakesHUDViewPresenter = config.highStakesInfoHUDViewPresenter;

            _winPatternViewPresenter = config.winPatternCycleViewPresenter;
            _winPatternConfigurable = config.winPatternCycleViewConfigurable;
            
            _scratcherHUDViewPresenter = config.scratcherHUDViewPresenter;
            _scratcherHUDViewConfigurable = config.scratcherHUDViewConfigurable;
        }

        /// <summary>
        /// Dismisses and clears each pre-game presenter and drops both configurables, which also
        /// makes HasWinPattern false.
        /// </summary>
        public void DisposePreGameSubviewControllers() {
            DisposePresenter(ref _powerUpMeterViewPresenter);
            DisposePresenter(ref _cardSelectViewPresenter);
            DisposePresenter(ref _winPatternViewPresenter);
            DisposePresenter(ref _scratcherHUDViewPresenter);
            DisposePresenter(ref _highStakesHUDViewPresenter);

            _scratcherHUDViewConfigurable = null;
            _winPatternConfigurable = null;
        }

        /// <summary>
        /// The ball train is configured with the view stored by PresentBallTrainView before its
        /// presenter is shown, and the wheel is shown at once. The ball-called table and simulated
        /// players wait for RefreshRightSideContainerView.
        /// </summary>
        public void AttachSubviewControllers(GameHUDSubviewControllersConfig gameHUDSubviewControllersConfig) {
            _ballTrainViewPresenter = gameHUDSubviewControllersConfig.ballTrainViewPresenter;
            gameHUDSubviewControllersConfig.ballTrainViewConfigurable.Configure(_ballTrainView);
            PresentSubview(_ballTrainViewPresenter);

            _ballCalledTableViewPresenter = gameHUDSubviewControllersConfig.ballCalledTableViewPresenter;
            _ballCalledTableViewConfigurable = gameHUDSubviewControllersConfig.ballCalledTableViewConfigurable;
            
            _simulatedPlayersViewPresenter = gameHUDSubviewControllersConfig.simulatedPlayersViewController;
            
            _wheelViewPresenter = gameHUDSubviewControllersConfig.wheelViewController;
            PresentSubview(_wheelViewPresenter);
        }

        /// <summary>
        /// Used by OnViewDismiss and GoToPostBingoGame. After it runs, AttachSubviewControllers is
        /// needed again before these subviews can be shown.
        /// </summary>
        private void DisposeGameSubviewControllers() {
            DisposePresenter(ref _ballCalledTableViewPresenter);
            DisposePresenter(ref _simulatedPlayersViewPresenter);
            DisposePresenter(ref _ballTrainViewPresenter);
            DisposePresenter(ref _wheelViewPresenter);

            _ballCalledTableViewConfigurable = null;
        }

        /// <summary>
        /// The view switches first and then the caller's callback runs.
        /// GoToTournamentPregameReentry does only the view switch.
        /// </summary>
        public void GoToTournamentPregame() {
            _gameHUDView.GoToTournamentPregame();
            _enterTournamentPregameCallback();
        }

        public void GoToTournamentPregameReentry() {
            _gameHUDView.GoToTournamentPregame();
        }

        public void GoToTutorial() {
            _gameHUDView.GoToTutorial();
        }

        /// <summary>
        /// Does nothing unless the HUD view exists. Re-enables the card toggles and turns off the
        /// exit confirmation. It then presents, in order, the unanimated win pattern, the power-up
        /// meter, card select, high stakes and the scratcher, configuring the scratcher just before
        /// its presenter.
        /// </summary>
        public void GoToCardSelection() {
            if (_gameHUDView != null) {
                ShouldDisableCardRelatedToggles = false;
                _showExitConfirm = false;
                _gameHUDView.GoToCardSelection();
                PresentUnanimatedWinPatternViewController();
                ShowPowerUpMeter();
                
                PresentSubview(_cardSelectViewPresenter);
                PresentSubview(_highStakesHUDViewPresenter);
                
                if (_scratcherHUDViewConfigurable != null) {
                    _scratcherHUDViewConfigurable.Configure(_scratcherHUDView);
                }
                PresentSubview(_scratcherHUDViewPresenter);
            }
        }

        public void ShowPowerUpMeter() {
            PresentSubview(_powerUpMeterViewPresenter);
        }

        public void HidePowerUpMeter() {
            DismissSubview(_powerUpMeterViewPresenter);
        }

        /// <summary>
        /// Undoes the win pattern and power-up meter shown by GoToCardSelection, and leaves card
        /// select and the scratcher as they are.
        /// </summary>
        public void BackOutCardSelection() {
            DismissSubview(_winPatternViewPresenter);
            HidePowerUpMeter();
        }

        /// <summary>
        /// From here on, the home button asks for confirmation before leaving.
        /// </summary>
        public void LeaveCardSelection() {
            _showExitConfirm = true;
            DismissSubview(_cardSelectViewPresenter);
            DismissSubview(_scratcherHUDViewPresenter);
        }

        /// <summary>
        /// The high-stakes panel and power-up meter are dismissed even without a HUD view; only the
        /// view switch and the toggle lock depend on it.
        /// </summary>
        public void GoToCountDown() {
            DismissSubview(_highStakesHUDViewPresenter);
            HidePowerUpMeter();
            if (_gameHUDView != null) {
                _gameHUDView.GoToCountDown();
                ShouldDisableCardRelatedToggles = true;
            }
        }

        /// <summary>
        /// Brings the power-up meter back for play and starts the container on simulated players,
        /// which also dismisses the win pattern left from card selection.
        /// </summary>
        public void GoToInBingoGame() {
            ShowPowerUpMeter();
            if (_gameHUDView != null) {
                _rightSideContainerViewState = RightSideContainerViewState.SimulatedPlayers;
                RefreshRightSideContainerView(_rightSideContainerViewState);
                ShouldDisableCardRelatedToggles = true;
                DismissSubview(_winPatternViewPresenter);

                _gameHUDView.GoToInBingoGame();
            }
        }

        /// <summary>
        /// In-game presenters are dismissed and cleared. The win pattern and power-up meter are
        /// only dismissed, so their presenters stay attached.
        /// </summary>
        public void GoToPostBingoGame() {
            if (_gameHUDView != null) {
                DisposeGameSubviewControllers();
                DismissSubview(_winPatternViewPresenter);
                DismissSubview(_powerUpMeterViewPresenter);
                _gameHUDView.GoToPostBingoGame();
            }
        }
        
        /// <summary>
        /// Skipped when no win pattern is attached. This card-selection copy gets no close action,
        /// unlike the one in ShowWinPatternCycle.
        /// </summary>
        void PresentUnanimatedWinPatternViewController() {
            if (_winPatternConfigurable == null) {
                return;
            }

            _winPatternConfigurable.Configure(new WinPatternCycleViewControllerConfig()
            {
                IsAnimated = false,
            });
            PresentSubview(_winPatternViewPresenter);
        }

        void PresentSubview(IHUDSubviewPresenter presenter) {
            if (presenter != null) {
                presenter.Present();
            }
        }

        void DismissSubview(IHUDSubviewPresenter presenter) {
            if (presenter != null) {
                presenter.Dismiss();
            }
        }

        /// <summary>
        /// Dismisses the presenter first, then nulls the caller's field through ref; a null
        /// presenter is ignored.
        /// </summary>
        private void DisposePresenter(ref IHUDSubviewPresenter presenter) {
            DismissSubview(presenter);
            presenter = null;
        }

        /// <summary>
        /// The table is handed OpenSimulatedPlayers every time it is shown. This is the only state
        /// that hides the instant boost.
        /// </summary>
        void ShowBallCalledTable() {
            if (_ballCalledTableViewConfigurable != null) {
                _ballCalledTableViewConfigurable.Configure(OpenSimulatedPlayers);
            }
            PresentSubview(_ballCalledTableViewPresenter);
            DismissSubview(_simulatedPlayersViewPresenter);
            DismissSubview(_winPatternViewPresenter);
            ShouldShowInstantBoost = false;
            _gameHUDView.RefreshInstantBoost();
        }

        void ShowSimulatedPlayers() {
            PresentSubview(_simulatedPlayersViewPresenter);
            DismissSubview(_ballCalledTableViewPresenter);
            DismissSubview(_winPatternViewPresenter);
            ShouldShowInstantBoost = true;
            _gameHUDView.RefreshInstantBoost();
        }

        /// <summary>
        /// Without a win pattern nothing is presented, yet the other two subviews are still
        /// dismissed, which leaves the container empty.
        /// </summary>
        void ShowWinPatternCycle() {
            if (HasWinPattern) {
                _winPatternConfigurable.Configure(new WinPatternCycleViewControllerConfig()
                {
                    OnCloseAction = OpenSimulatedPlayers,
                    IsAnimated = true,
                });
                PresentSubview(_winPatternViewPresenter);
            }

            DismissSubview(_simulatedPlayersViewPresenter);
            DismissSubview(_ballCalledTableViewPresenter);
            ShouldShowInstantBoost = true;
            _gameHUDView.RefreshInstantBoost();
        }
    }
}
