/*
 * Drives one card's bingo button: it loads the button view, supplies the state flags and progress
 * text the view renders, and forwards clicks to the card controller. Configure has to run before
 * the view loads, because the load callbacks and the state properties read the card controller and
 * its button data source. Card events (bingoed, locked, unlocked, correct daub, auto-daub start)
 * and global bingo-called events all end in RefreshView. Listeners and view references are dropped
 * in OnViewDismiss.
 */
using UnityEngine;
using Belsavel.UI;
using Belsavel.Core;
using Belsavel.Audio;
using Belsavel.Game.Bingo;
using Belsavel.Events;

namespace Belsavel.Game
{
    public class BingoButtonViewController : IBingoButtonViewDelegate, IBingoButtonViewDataSource, IEventListenerBase, IEventListener<BingoCalledEvent>, IEventListener<PlayerBingoCalledEvent>, IViewEventSubscriber, IViewDismissSubscriber
    {
        // SFX keys
        const string kValidBingoSFXKey = "callValidBingo";
        const string kBadBingoAnnouncerSFXKey = "badBingo";
        const string kBadBingoBuzzerSFXKey = "bad_bingo";
        const string kBingoHintSFXKey = "bingo_hint";

        private bool _showingHints;
        private bool _showUsingWorldPosition;
        private BingoButtonView _view;
        private ReusableView _reusableView;
        private ViewLoadRequest _viewLoadRequest;
        private Transform _anchorTransform;
        private Transform _cardTransform;
        private IBingoCardController _cardController;
        private ISimulatedPlayers _simulatedPlayers;
        private IBingoButtonDataSource _dataSource;

        public BingoButtonViewController(bool showUsingWorldPosition, Transform anchorTransform,Transform cardTranform)
        {
            _showUsingWorldPosition = showUsingWorldPosition;
            _anchorTransform = anchorTransform;
            _cardTransform = cardTranform;
            _showingHints = false;
        }

        #region Properties
        // States
        public bool IsAutoOn
        {
            // IsAutoOn, IsProgessBar and IsNormal are all false once the card is bingoed. IsNormal
            // also needs the card unlocked and in neither auto-daub nor progress-bar state.
            get { return _cardController.IsAutoDaubOn && !IsBingoed && !IsProgessBar; }
        }

        public bool IsNormal
        {
            get { return !IsAutoOn && !IsLocked && !IsBingoed && !IsProgessBar; }
        }

        public bool IsProgessBar
        {
            // The progress bar applies only when the data source has a positive maximum and the
            // current value is below it. For example, 3 of 5 shows the bar, while 5 of 5 or a max
            // of 0 does not.
            get { return !IsBingoed && _dataSource.CurrentProgress < _dataSource.MaxProgress && _dataSource.MaxProgress > 0; }
        }

        // Substates
        public bool IsLocked
        {
            get { return _cardController.IsLocked; }
        }

        public bool IsBingoed
        {
            get { return _cardController.IsBingoed; }
        }

        public bool IsHinted
        {
            // Hints show only in the normal state, so a lock or auto-daub hides them without
            // clearing _showingHints.
            get { return _showingHints && IsNormal; }
        }

        // Data
        public string ProgressHeaderText
        {
            get { return _dataSource.GameTypeName; }
        }

        public string ProgressBarText
        {
            get { return AppStrings.Instance.StringForKey("BINGO_BUTTON:GAME_PROGRESS_TEXT", _dataSource.CurrentProgress, _dataSource.MaxProgress); }
        }

        public float ProgressBarRatio
        {
            // Returns 0 when max is 0, avoiding a division by zero, and otherwise clamps to 0..1.
            // For example, 7 of 5 gives 1 and 2 of 5 gives 0.4.
            get { return _dataSource.MaxProgress == 0 ? 0 : Mathf.Clamp((float)_dataSource.CurrentProgress / _dataSource.MaxProgress, 0, 1); }
        }

        public bool HasBackgroundFrame
        {
            get
            {
                IRoom room = RoomList.Instance.LoadById(BingoGameStats.CurrentInstance.RoomId);
                // A frame is shown only when the room names one and the button is not in its
                // progress-bar state.
                return !string.IsNullOrEmpty(room.BingoButtonFrameImage) && !IsProgessBar;
            }
        }

        public string BackgroundFrameName
        {
            get
            {
                IRoom room = RoomList.Instance.LoadById(BingoGameStats.CurrentInstance.RoomId);
                return room.BingoButtonFrameImage;
            }
        }
        #endregion

        void RefreshView()
        {
            // Card events can arrive before the view has loaded or after it is dismissed. With no
            // view there is nothing to reconfigure.
            if (_view == null)
            {
                return;
            }

            _view.Configure(new BingoButtonViewConfig{DataSource=this,Delegate=this});
        }


        public void HandleLayoutChanged()
        {
            // Skipped until a load callback has stored both the view and its reusable wrapper.
            if (_view == null || _reusableView == null) {
                return;
            }
            _view.RefreshTransform();
        }

        #region Public Data Methods
        public void Configure(IBingoCardController cardController)
        {
            // Listeners on the previous controller are removed before switching, since
            // RemoveListeners acts on whatever _cardController currently holds.
            if (_cardController != null)
            {
                RemoveListeners();
            }

            // A new controller starts without hints, and HandleBingoCalled can turn them on once
            // per configuration.
            _showingHints = false;
            _cardController = cardController;
            AttachListeners();
            _dataSource = cardController.BingoButtonDataSource;
            RefreshView();
        }
        #endregion
        
        #region View Presentation
        public static void Present(BingoButtonViewController controller)
        {
            if(controller._showUsingWorldPosition)
            {
                controller.PrepareViewAtWorldPoint();
            }
            else
            {
                controller.ShowViewAtViewManager();
            }
        }

        void PrepareViewAtWorldPoint()
        {
             // Loads or reuses BingoButtonView at the anchor's world position. The rest runs in
             // the load callback, which ends by moving the view to the bottom of the main view
             // manager and showing it.
             _viewLoadRequest = ViewManagerRegistry.MainViewManager.ReuseOrCreateAtWorldPoint<ReusableView> ("BingoButtonView", _anchorTransform.position, delegate(ReusableView reusableView)
             {
                _view = reusableView.GetComponent<BingoButtonView>();
                _reusableView = reusableView;
                RefreshView();

                // Card listeners are added here as well as in Configure; AttachListeners removes
                // them first, so each handler is subscribed once.
                AttachListeners();
                AttachToEvents();

                reusableView.SubscribeToViewEvents(this);
                ViewManagerRegistry.MainViewManager.MoveToBottom(reusableView.gameObject);
                                
                _reusableView.Show();
            });
        }

        void ShowViewAtViewManager()
        {
            // Same steps as the world-point path, but it loads BingoButtonSingleView into the
            // BingoButtonsCanvas view manager. Here _reusableView is assigned after RefreshView,
            // which only checks _view.
            _viewLoadRequest = ViewManagerRegistry.NamedViewManager("BingoButtonsCanvas").ReuseOrCreate<ReusableView> ("BingoButtonSingleView", delegate(ReusableView reusableView)
            {
                _view = reusableView.GetComponent<BingoButtonView>();

                RefreshView();
                
                AttachListeners();
                AttachToEvents();
                

                _reusableView = reusableView;
                ViewManagerRegistry.MainViewManager.MoveToBottom(_reusableView.gameObject);
                _reusableView.SubscribeToViewEvents(this);
                _reusableView.Show();
            });
        }
        #endregion

        #region View Interface Delegates
        public void DismissBingoButton()
        {
            // A pending load is cancelled first. A loaded view is only hidden here, and listener
            // cleanup is left to OnViewDismiss.
            if (_viewLoadRequest != null)
            {
                _viewLoadRequest.Cancel();
                _viewLoadRequest = null;
            }

            if (_reusableView == null)
            {
                return;
            }

            _reusableView.Hide();
        }

        /// <summary>
        /// Runs when the reusable view is dismissed. It drops card and global listeners and both
        /// view references, so RefreshView and HandleLayoutChanged do nothing afterwards.
        /// </summary>
        public void OnViewDismiss(GameObject view)
        {
            RemoveListeners();
            DetachFromEvents();
            _view = null;
            _reusableView.UnsubscribeToViewEvents(this);
            _reusableView = null;
        }

        public void DirtyTransform(Transform view)
        {
            // Only the world-point mode follows the anchor. Both modes copy the card's local scale
            // so the button scales with its card.
            if(_showUsingWorldPosition)
            {
                view.position = ViewManagerRegistry.MainViewManager.ViewPositionFromWorldPosition(_anchorTransform.position);
            }
            view.localScale = _cardTransform.localScale;
        }

        public void HandleBingoClicked()
        {
            if (_cardController.IsInteractionDisabled)
            {
                return;
            }
            _cardController.Bingo();
        }
        #endregion

        #region Attach/Detach from implementation flows
        void AttachListeners()
        {
            // Removing a handler that was never added has no effect on a C# event, so this also
            // works on the first call.
            RemoveListeners();
            _cardController.CardBingoed += HandleCardBingoCalled;
            _cardController.CardLocked += HandleCardLocked;
            _cardController.CardUnlocked += HandleCardUnlocked;
            _cardController.TileCorrectlyDaubed += HandleTileCorrectlyDaubed;
            _cardController.AutoDaubStarted += HandleAutoDaubStarted;
            
        }
        void RemoveListeners()
        {
            _cardController.CardBingoed -= HandleCardBingoCalled;
            _cardController.CardLocked -= HandleCardLocked;
            _cardController.CardUnlocked -= HandleCardUnlocked;
            _cardController.TileCorrectlyDaubed -= HandleTileCorrectlyDaubed;
            _cardController.AutoDaubStarted -= HandleAutoDaubStarted;
            
        }

        public void AttachToEvents()
        {
            EventManager.AttachListener<BingoCalledEvent>(this);
            EventManager.AttachListener<PlayerBingoCalledEvent>(this);
        }

        public void DetachFromEvents()
        {
            EventManager.DetachListener<BingoCalledEvent>(this);
            EventManager.DetachListener<PlayerBingoCalledEvent>(this);
        }
        #endregion

        #region Event Handlers
        void HandleCardBingoCalled(int cardIndex)
        {
            RefreshView();
        }

        void HandleCardLocked()
        {
            AudioController.Instance.PlaySFX(kBadBingoBuzzerSFXKey);
            AudioController.Instance.PlaySFX(SoundDefinitionList.Instance.MapKeyToFile(kBadBingoAnnouncerSFXKey, _cardController.VoicePrefix));
            RefreshView();
        }

        void HandleCardUnlocked()
        {
            RefreshView();
        }

        void HandleTileCorrectlyDaubed(IBingoCardController cardController,IBingoTileData tileData)
        {
            RefreshView();
        }

        public void OnEventReceived(BingoCalledEvent evt)
        {
            HandleBingoCalled(evt.BingoRemainingPercentage);
        }

        public void OnEventReceived(PlayerBingoCalledEvent evt)
        {
            HandleBingoCalled(evt.BingoRemainingPercentage);
        }

        void HandleBingoCalled(float percentage)
        {
            // Hints are limited to players at or below BingoHintsMaxLevel, to one trigger per
            // configuration, and to cards that can still bingo.
            if(AppConstants.Instance.BingoHintsMaxLevel < UserInfo.Instance.Level)
            {
                return;
            }

            if (_showingHints)
            {
                return;
            }

            if (!_cardController.CanBingo())
            {
                return;
            }

            // The event's fraction is scaled to percent before the comparison. With a threshold of
            // 20, a fraction of 0.15 (15) shows hints while 0.3 (30) does not.
            if (AppConstants.Instance.BingoHintsStartAtRemainingPercentage <= percentage*100)
            {
                return;
            }

            _showingHints = true;

            AudioController.Instance.PlaySFX(kBingoHintSFXKey);

            RefreshView();
        }

        void HandleAutoDaubStarted()
        {
            RefreshView();
        }
        #endregion
    }
}
