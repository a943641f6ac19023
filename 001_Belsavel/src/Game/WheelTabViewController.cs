/*
 * Controls a single wheel tab that stands for one bingo card. Present loads the tab prefab through
 * a pooled PrefabLoader request. When it loads, the controller attaches to its card and game
 * events and calls Refresh, which passes itself to the view as both data source and delegate.
 * Daubs, bingos and bingo-called events trigger refreshes, and bingo-called events can turn hints
 * on. Dismiss cancels a pending load, detaches everything and returns the view to the pool.
 * SetCardController must be called before the view loads, because the data source properties read
 * _cardController.
 */
using System;
using Belsavel.Core;
using Belsavel.Game.Bingo;
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.Game
{
    public class WheelTabViewController : IWheelTabViewDataSource,
        IWheelTabViewDelegate,
        Belsavel.Events.IEventListener<BingoCalledEvent>,
        Belsavel.Events.IEventListener<PlayerBingoCalledEvent>,
        IViewControllerCollectionElement
    {
        
        private const int kMaxPoolCount = 12;
        
        /// <summary>
        /// This static criteria set is shared by every tab and is rebuilt by ResetCriteria.
        /// </summary>
        public static Criteria<IBingoCardController> ShouldShowBingoTabCriteria;

        /// <summary>
        /// Runs once, so the criteria are set before any tab reads IsCardBingoed.
        /// </summary>
        static WheelTabViewController()
        {
            ShouldShowBingoTabCriteria = new Criteria<IBingoCardController>();
            ResetCriteria();
        }

        public static void ResetCriteria()
        {
            var criteria = new Criteria<IBingoCardController>();
            // Rebuilds the criteria from a new empty Criteria combined with
            // IsCardBingoedCriterion, dropping whatever the field held before.
            ShouldShowBingoTabCriteria = criteria.And(new IsCardBingoedCriterion());
        }

        public WheelTabViewController(GameObject parentObject, 
            string prefabName, 
            IWheelTabDelegate wheelTabDelegate)
        {
            _parentObject = parentObject;
            _prefabName = prefabName;
            _wheelTabDelegate = wheelTabDelegate;
        }

        /// <summary>
        /// Set by the owner. The tab only shows the change on its next Refresh.
        /// </summary>
        public bool IsCardIndexInActivePage
        {
            get;
            set;
        }

        public void SetCardController(IBingoCardController cardController)
        {
            // Unhooks the previous card first, so its daubs and bingos no longer refresh this tab.
            RemoveCardControllerListeners();

            _cardController = cardController;

            AttachCardControllerListeners();
        }

        public void Present()
        {
            ShowView();
        }

        public void Refresh()
        {
            _view.Configure(new WheelTabConfig
                    {
                        wheelTabDataSource = this,
                        wheelTabDelegate = this
                    });
        }

        public void Dismiss()
        {
            // Clearing the pending request handles a dismissal that happens while the prefab is
            // still loading.
            if (_loadRequest != null)
            {
                _loadRequest.Cancel();
                _loadRequest = null;
            }

            if (_view != null)
            {
                RemoveListeners();
                // Returns the view to the pool under this prefab name, passing kMaxPoolCount (12).
                PrefabLoader.DestroyObject(_view.gameObject, _prefabName, kMaxPoolCount, string.Empty);
                _view = null;
            }
        }

        public void OnTabTapped()
        {
            _wheelTabDelegate.HandleTabTapped(_cardController.CardIndex);
        }

        public String CardNumberLabel
        {
            get
            {
                // Card indices start at zero, and labels start at one. For example, index 0 shows
                // "1".
                return (_cardController.CardIndex + 1).ToString();
            }
        }

        public bool IsTabSelected
        {
            get
            {
                return IsCardIndexInActivePage;
            }
        }

        public bool IsCardBingoed
        {
            get
            {
                return ShouldShowBingoTabCriteria.IsCriterionMet(_cardController);
            }
        }

        public bool IsAutoDaubOn
        {
            get
            {
                return _cardController.IsAutoDaubOn;
            }
        }

        public bool IsHinted
        {
            get
            {
                // Once turned on by HandleBingoCalled, hints stay on, because nothing in this
                // class turns them off.
                return _showingHints;
            }
        }

        public void AttachToEvents()
        {
            Belsavel.Game.EventManager.AttachListener<BingoCalledEvent>(this);
            Belsavel.Game.EventManager.AttachListener<PlayerBingoCalledEvent>(this);
        }

        public void DetachFromEvents()
        {
            Belsavel.Game.EventManager.DetachListener<BingoCalledEvent>(this);
            Belsavel.Game.EventManager.DetachListener<PlayerBingoCalledEvent>(this);
        }


        #region Private Methods

        private void AttachListeners()
        {
            AttachCardControllerListeners();
            AttachToEvents();
        }

        private void AttachCardControllerListeners()
        {
            // Removing first prevents duplicate handlers. SetCardController attaches, and the load
            // callback attaches again through AttachListeners.
            RemoveCardControllerListeners();
            if (_cardController != null)
            {
                _cardController.TileCorrectlyDaubed += HandleTileCorrectlyDaubed;
                _cardController.CardBingoed += HandlePlayerBingoed;
            }
        }

        private void RemoveListeners()
        {
            RemoveCardControllerListeners();
            DetachFromEvents();
        }

        private void RemoveCardControllerListeners()
        {
            if (_cardController != null)
            {
                _cardController.TileCorrectlyDaubed -= HandleTileCorrectlyDaubed;
                _cardController.CardBingoed -= HandlePlayerBingoed;
            }
        }

        /// <summary>
        /// Only the vertical extent of the loaded view is checked, and both screen bounds are
        /// exclusive.
        /// </summary>
        public bool IsSwipeWithinView(float swipeScreenY)
        {
            var rectTransform = _view.transform as RectTransform;

            Vector2 maxPoint = Belsavel.UI.ViewManagerRegistry.MainViewManager.ScreenRectMax(rectTransform);
            Vector2 minPoint = Belsavel.UI.ViewManagerRegistry.MainViewManager.ScreenRectMin(rectTransform);

            return swipeScreenY < maxPoint.y && swipeScreenY > minPoint.y;
        }

        private void HandlePlayerBingoed(int cardIndex)
        {
            // Card events can arrive before the view has loaded or after it has been dismissed.
            if (_view == null)
            {
                return;
            }

            Refresh();
        }

        private void ShowView()
        {
            _loadRequest = PrefabLoader.InstantiateOnObject(_parentObject, _prefabName,
                (obj) =>
                {
                    _view = obj.GetComponent<WheelTabView>();

                    // Listeners are attached only once the view exists, followed by the first
                    // Refresh.
                    AttachListeners();
                    Refresh();
                }, null, null, poolConfig: new PrefabObjectPoolingConfig(string.Empty, _prefabName));
        }

        private void HandleTileCorrectlyDaubed(IBingoCardController cardController,
                                               IBingoTileData tileData)
        {
            if (_view == null)
            {
                return;
            }

            Refresh();

            // The particle plays only for cards that are not on the active page.
            if (!IsCardIndexInActivePage)
            {
                _view.PlayParticleForTileCorrectlyDaubed();
            }
        }

        public void OnEventReceived(BingoCalledEvent evt)
        {
            HandleBingoCalled(evt.BingoRemainingPercentage);
        }

        public void OnEventReceived(PlayerBingoCalledEvent evt)
        {
            HandleBingoCalled(evt.BingoRemainingPercentage);
        }

        private void HandleBingoCalled(float percentage)
        {
            // No hints once the user's level is above BingoHintsMaxLevel.
            if(GameContextModel<AppConstantsMessage, AppConstants>.Instance.BingoHintsMaxLevel < GameContextModel<Belsavel.Core.GameContext.IUserInfoMessage, Belsavel.Core.UserInfo>.Instance.Level)
            {
                return;
            }

            if(_showingHints)
            {
                return;
            }

            // Hints are only turned on for cards that can still bingo.
            if(!_cardController.CanBingo())
            {
                return;   
            }

            // The percentage is a fraction, compared on a 0–100 scale. For example, a threshold of
            // 20 with 0.15 gives 15 < 20, so hints turn on. With 0.25, 25 >= 20, so the method
            // returns.
            if(GameContextModel<AppConstantsMessage, AppConstants>.Instance.BingoHintsStartAtRemainingPercentage <= percentage * 100)
            {
                return;   
            }

            _showingHints = true;
            Refresh();
        }

        #endregion

        #region Private Ivars

        private GameObject _parentObject;
        private WheelTabView _view;
        private IPrefabLoadRequest _loadRequest;

        private IWheelTabDelegate _wheelTabDelegate;
        private string _prefabName;
        private bool _showingHints;
        private IBingoCardController _cardController;

        #endregion
    }
}
