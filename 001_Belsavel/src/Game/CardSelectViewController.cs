/*
 * Drives the card-count picker for a room. The room's card cost schedule supplies one choice per
 * entry, and the card cap for the user's level decides which choices are unlocked. Present loads
 * the default or high-stakes dialog into the "CardPickerStateContainer" view manager. When the
 * view begins showing, it calls PresentCardCollection, which sets a loading countdown and
 * refreshes the item collection; each item reports back until the countdown reaches zero and the
 * done-loading callback runs. The selected energy bet per card is held here, is used in every cost
 * lookup, and is broadcast whenever it changes so items can update their cost text.
 */
using System;
using Belsavel.Core;
using Belsavel.Currency;
using Belsavel.Events;
using Belsavel.Game.CurrencyShop;
using Belsavel.UI;
using Belsavel.S8Log;
using UnityEngine;

namespace Belsavel.Game
{
    /// <summary>
    /// Broadcast by SetSelectedEnergyBetPerCard. Item controllers refresh their cost text when they
    /// receive it.
    /// </summary>
    public class EnergyBetPerCardChangedEvent
    {
        public int SelectedEnergyBetPerCard { get; private set; }

        public EnergyBetPerCardChangedEvent(int selectedEnergyBetPerCard)
        {
            SelectedEnergyBetPerCard = selectedEnergyBetPerCard;
        }
    }

    public class CardSelectViewController : ICardSelectItemViewControllerDataSource,
                                            ICardSelectItemViewControllerDelegate,
                                            ICardSelectViewDataSource,
                                            ICardSelectViewDelegate,
                                            IHUDSubviewPresenter,
                                            IViewControllerCollectionDelegate<CardSelectItemViewController>,
                                            IViewEventSubscriber,
                                            IViewDismissSubscriber
    {
        public const string kViewNameForTracking = "ChooseCardsOverlayView";

        public const string kDefaultPrefabName = "CardPickerDialog";
        public const string kHighStakesPrefabName = "CardPickerHighStakeDialog";        

        IViewControllerCollection<CardSelectItemViewController> _cardItemViewControllerCollection;
        GameObject _collectionContainer;
        ReusableView _view;
        /// <summary>
        /// Called with the tapped card count and the current energy bet per card.
        /// </summary>
        Action<int, int> _onCardTapped;
        /// <summary>
        /// How many items have not yet reported being shown. Reset by PresentCardCollection.
        /// </summary>
        int _shownItems;
        int _selectedEnergyBetPerCard;
        Action _onCardSelectDoneLoading;
        Action _backButtonCallback;
        Func<bool> _showTournamentWinPatterns;
        ViewLoadRequest _viewLoadRequest;
        ICardCapSchedule _cardCapSchedule;
        IRoom _room;

        public int EnergyBetPerCardMin
        {
            get
            {
                return _room.GetGameType().EnergyBetPerCardMin;
            }
        }

        public int EnergyBetPerCardMax
        {
            get
            {
                return _room.GetGameType().EnergyBetPerCardMax;
            }
        }

        /// <summary>
        /// A maximum of 0 turns energy betting off. The default prefab is then used and the stepper
        /// is left unconfigured.
        /// </summary>
        public bool EnergyBetEnabled
        {
            get
            {
                return EnergyBetPerCardMax > 0;
            }
        }

        /// <summary>
        /// Depends on the player's current tickets balance and is worked out again on every read.
        /// </summary>
        public int EnergyBetPerCardStartingValue
        {
            get
            {
                long userTicketsAmount = CurrencyManagerFactory.GetCurrencyManager().GetUserCurrency(GameContextModel<AppConstantsMessage, AppConstants>.Instance.TicketsCurrencyId).Amount;
                return _room.GetEnergyBetPerCardStartingValue(userTicketsAmount);
            }
        }

        public bool CanUnlockMoreCards
        {
            get
            {
                // For example, a cap of 4 with 6 schedule entries means more cards can still be
                // unlocked.
                return CardCap < CardSelectionsCount;
            }
        }

        public bool ShowTournamentWinPatternMessage
        {
            get
            {
                return _showTournamentWinPatterns();
            }
        }

        public bool ShowBackButton { get; private set; }

        /// <summary>
        /// Based on the first schedule entry. A currency id of 0, or an amount of zero, hides the
        /// currency display.
        /// </summary>
        public bool ShowCurrency
        {
            get
            {
                var cost = GetCardCost(0);
                var amount = cost.GetSingularCurrencyAmount();
                return amount.CurrencyId != 0 && amount.Amount > 0;
            }
        }

        public string CurrencyImageName
        {
            get
            {
                var cost = GetCardCost(0);
                return cost.GetSingularCurrencyThumbnail();
            }
        }

        public int CurrencyId
        {
            get
            {
                var cost = GetCardCost(0);
                return cost.GetSingularCurrencyAmount().CurrencyId;
            }
        }

        #region IViewCollectionDataSource

        /// <summary>
        /// One pooled item per schedule entry.
        /// </summary>
        public int PoolCount
        {
            get
            {
                return CardSelectionsCount;
            }
        }

        #endregion //IViewCollectionDataSource

        int CardCap
        {
            get
            {
                return _cardCapSchedule.GetCardCap(GameContextModel<Belsavel.Core.GameContext.IUserInfoMessage, Belsavel.Core.UserInfo>.Instance.Level);
            }
        }

        CardCost[] CardCostSchedule
        {
            get
            {
                return _room.CardCostSchedule;
            }
        }

        int CardSelectionsCount
        {
            get
            {
                return CardCostSchedule.Length;
            }
        }

        string PrefabName
        {
            get
            {
                if (EnergyBetEnabled)
                {
                    return kHighStakesPrefabName;
                }

                return kDefaultPrefabName;
            }   
        }

        /// <summary>
        /// Null callbacks are replaced with no-ops, and the win-pattern check defaults to false, so
        /// the call sites never need null checks. _room must be assigned before the starting energy
        /// bet is read, because that value comes from the room.
        /// </summary>
        public CardSelectViewController(IRoom roomData,
                                        ICardCapSchedule cardCapSchedule,
                                        Action<int, int> cardTappedCallback = null,
                                        Action onCardSelectDoneLoading = null,
                                        Func<bool> showTournamentWinPatterns = null,
                                        bool showBackButton = false,
                                        Action backButtonCallback = null)
        {
            _room = roomData;

            _cardItemViewControllerCollection = new ViewControllerCollection<CardSelectItemViewController>(this);
            _onCardTapped = cardTappedCallback ?? ((a, b) => { });
            _onCardSelectDoneLoading = onCardSelectDoneLoading ?? (() => { });
            _showTournamentWinPatterns = showTournamentWinPatterns ?? (() => false);
            ShowBackButton = showBackButton;
            _backButtonCallback = backButtonCallback ?? (() => { });
            _selectedEnergyBetPerCard = EnergyBetPerCardStartingValue;
            _cardCapSchedule = cardCapSchedule;
        }

        public void Present()
        {
            ShowView();
        }

        void ShowView()
        {
            _viewLoadRequest = ViewManagerRegistry.NamedViewManager("CardPickerStateContainer").ReuseOrCreate<ReusableView>(
                                                       PrefabName,
                                                       view =>
                                                            {
                                                                _view = view;

                                                                var cardPickerView = view.GetComponent<CardSelectView>();

                                                                var config = new CardSelectConfig
                                                                {
                                                                    cardSelectDataSource = this,
                                                                    cardSelectDelegate = this
                                                                };

                                                                cardPickerView.Configure(config);

                                                                view.SubscribeToViewEvents(this);
                                                                view.Show();

                                                                S8LogIAPTracker.TrackPageView(kViewNameForTracking);
                                                            });
        }

        public void Dismiss()
        {
            // Cancels any pending load so that its callback cannot still configure and show the
            // view.
            if (_viewLoadRequest != null)
            {
                _viewLoadRequest.Cancel();
                _viewLoadRequest = null;
            }

            if (_view != null)
            {
                _view.Hide();
            }
        }

        #region IViewDismissSubscriber

        public void OnViewDismiss(GameObject view)
        {
            // Clears the item controllers and sets _view to null, so a later Dismiss does not hide
            // this view a second time.
            _cardItemViewControllerCollection.Clear();
            _view.UnsubscribeToViewEvents(this);
            _view = null;
        }

        #endregion //IViewDismissSubscriber

        #region IViewControllerCollectionDelegate

        /// <summary>
        /// Uses the container stored by PresentCardCollection, so it must run after that method.
        /// The controller passes itself as both the item's data source and its delegate.
        /// </summary>
        public CardSelectItemViewController MakeViewController(int index)
        {
            var controller = new CardSelectItemViewController(_collectionContainer, this, this);
            ConfigureViewController(controller, index);

            return controller;
        }

        public void ConfigureViewController(CardSelectItemViewController viewController, int index)
        {
            viewController.Index = index;
        }

        #endregion //IViewControllerCollectionDelegate

        #region ICardSelectItemControllerDataSource

        /// <summary>
        /// An entry is unlocked when its card count is no greater than the cap for the user's
        /// level. With a cap of 3, an entry for 4 cards is locked.
        /// </summary>
        public bool GetCardUnlocked(int index)
        {
            CardCost cost = CardCostSchedule[index];
            return (cost.CardCount <= _cardCapSchedule.GetCardCap(GameContextModel<Belsavel.Core.GameContext.IUserInfoMessage, Belsavel.Core.UserInfo>.Instance.Level));
        }

        public int GetCardCount(int index)
        {
            // An empty schedule gives 0 instead of indexing. The currency properties read index 0
            // through this method.
            if(CardCostSchedule.IsEmpty())
            {
                return 0;
            }

            var cost = CardCostSchedule[index];
            return cost.CardCount;
        }

        public ICurrencyCost GetCardCost(int index)
        {
            // The room prices the card count at the current energy bet per card.
            return _room.GetCardCostForCardCount(GetCardCount(index), _selectedEnergyBetPerCard);
        }

        #endregion //ICardSelectItemControllerDataSource

        #region ICardSelectItemControllerDelegate

        public void HandleItemShown()
        {
            // The done-loading callback runs once, when the count reaches exactly zero. Any later
            // calls take the count below zero, so it does not run again.
            _shownItems--;
            if (_shownItems == 0)
            {
                _onCardSelectDoneLoading();
            }
        }

        public void HandleCardTapped(int cardCount)
        {
            _onCardTapped(cardCount, _selectedEnergyBetPerCard);
        }

        #endregion // ICardSelectItemDelegate

        #region ICardSelectViewDataSource

        public void PresentCardCollection(GameObject collectionContainer)
        {
            // The container and the countdown are set before the refresh, because the refresh
            // builds item controllers through MakeViewController and their load callbacks call
            // HandleItemShown.
            _collectionContainer = collectionContainer;
            _shownItems = CardSelectionsCount;
            _cardItemViewControllerCollection.Refresh();
        }

        #endregion //ICardSelectViewDataSource

        #region ICardSelectViewDelegate

        public void OpenCurrencyStoreDialog()
        {
            // Opens the store for the currency of the first card's cost.
            var viewController = CurrencyStoreViewController.ReuseOrMakeViewController(CurrencyId);
            CurrencyStoreViewController.Present(viewController);
        }

        public void GoBack()
        {
            _backButtonCallback();
        }

        public void SetSelectedEnergyBetPerCard(int value)
        {
            // The new value is stored before the broadcast, so listeners that call GetCardCost
            // already get the new bet.
            _selectedEnergyBetPerCard = value;

            EventManager.Broadcast(new EnergyBetPerCardChangedEvent(_selectedEnergyBetPerCard));
        }

        #endregion //ICardSelectViewDelegate
    }
}
