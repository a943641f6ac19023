/*
 * Controls one card-count choice in the card picker. Every value it shows is read from the owning
 * data source each time, using Index, so Index must be set before Present. Present instantiates
 * the pooled "CardPickerView" prefab under the parent object. The load callback configures the
 * CardSelectItemView with this controller as data source and delegate, listens for energy-bet
 * changes, renames the object and reports HandleItemShown to the owner. Dismiss cancels any
 * pending load, returns the view to the pool and stops listening.
 */
using System;
using Belsavel.Core;
using Belsavel.Core.AppConstants;
using Belsavel.Currency;
using Belsavel.Events;
using Belsavel.Game.UI;
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.Game
{
    public class CardSelectItemViewController : ICardSelectItemDataSource, 
                                                 ICardSelectItemDelegate,
                                                 IEventListener<EnergyBetPerCardChangedEvent>,
                                                 IViewControllerCollectionElement
    {
        private const string kItemViewPrefabName = "CardPickerView";
        private IPrefabLoadRequest _prefabLoadRequest;
        /// <summary>
        /// Shared by all items, with a pooling limit of 12. The same limit is passed back when the
        /// object is destroyed in Dismiss.
        /// </summary>
        private static PrefabObjectPoolingConfig kPrefabPoolConfig = new PrefabObjectPoolingConfig(string.Empty, string.Empty, 12);

        private GameObject _parentObject;
        private CardSelectItemView _itemView;

        private ICardSelectItemViewControllerDelegate _delegate;
        private ICardSelectItemViewControllerDataSource _dataSource;

        /// <summary>
        /// Set by the owning collection controller, and used as the key for every card count, cost
        /// and lock lookup.
        /// </summary>
        public int Index { get; set; }

        public string CardNumberImageName
        {
            get
            {
                // Pads the card count to two digits: 3 cards gives "btn_cardpicker03".
                return string.Format("btn_cardpicker{0:00}", CardCount);
            }
        }

        public string CardCostText
        {
            get
            {
                // Shows the amount of the single currency returned by GetSingularCurrencyAmount.
                return CardCost.GetSingularCurrencyAmount().Amount.ToString();
            }
        }

        public bool ShowCoins
        {
            get
            {
                // This and ShowTickets compare the cost's currency with the configured cash and
                // tickets ids. If the currency is neither, no cost icon container is shown.
                return CardCost.GetSingularCurrencyAmount().CurrencyId == GameContextModel<ISharedConstants, SharedConstants>.Instance.CashCurrencyId;
            }
        }
          
        public bool ShowTickets
        {
            get
            {
                return CardCost.GetSingularCurrencyAmount().CurrencyId == GameContextModel<AppConstantsMessage, AppConstants>.Instance.TicketsCurrencyId;
            }
        }

        public bool ShowCostTray
        {
            get
            {
                // A cost of zero hides the cost tray, and then the cost text is never set.
                return CardCost.GetSingularCurrencyAmount().Amount > 0;
            }
        }

        public bool Unlocked
        {
            get
            {
                return CardUnlocked;
            }
        }

        /// <summary>
        /// This and the next two properties do not cache their values. Each read goes back to the
        /// owner, so a Refresh picks up changes in level, cap or bet.
        /// </summary>
        bool CardUnlocked
        {
            get
            {
                return _dataSource.GetCardUnlocked(Index);
            }
        }

        int CardCount
        {
            get
            {
                return _dataSource.GetCardCount(Index);
            }
        }

        ICurrencyCost CardCost
        {
            get
            {
                return _dataSource.GetCardCost(Index);
            }
        }

        public CardSelectItemViewController(GameObject parentObject,
                                            ICardSelectItemViewControllerDataSource viewDataSource,
                                            ICardSelectItemViewControllerDelegate viewDelegate)
        {
            _parentObject = parentObject;
            _dataSource = viewDataSource;
            _delegate = viewDelegate;
        }

        public void Present()
        {
            ShowView();
        }

        /// <summary>
        /// Does nothing until the prefab has loaded and the view exists.
        /// </summary>
        public void Refresh()
        {
            if (_itemView != null)
            {
                _itemView.Refresh();
            }
        }

        /// <summary>
        /// Cancelling first keeps a load that is still pending from running the configure callback
        /// after dismissal.
        /// </summary>
        public void Dismiss()
        {
            if (_prefabLoadRequest != null)
            {
                _prefabLoadRequest.Cancel();
                _prefabLoadRequest = null;
            }

            if (_itemView != null)
            {
                PrefabLoader.DestroyObject(_itemView.gameObject, kItemViewPrefabName, kPrefabPoolConfig.objectPoolingLimit, string.Empty);

                _itemView = null;

                // Detaching happens only here, with the view, because attaching happens only in
                // the load callback.
                DetachFromEvents();
            }
        }

        #region ICardSelectItemDelegate

        public void OnTapCardItem()
        {
            _delegate.HandleCardTapped(CardCount);
        }

        #endregion //ICardSelectItemDelegate

        #region IEventListener

        /// <summary>
        /// Only the cost text is refreshed, since it is the only displayed value that depends on
        /// the energy bet per card.
        /// </summary>
        public void OnEventReceived(EnergyBetPerCardChangedEvent energyBetChangedEvent)
        {
            if (_itemView != null)
            {
                _itemView.RefreshCardCost();
            }
        }


        #endregion //IEventListener

        #region IViewControllerCollectionElement

        public void AttachToEvents()
        {
            EventManager.AttachListener<EnergyBetPerCardChangedEvent>(this);
        }

        public void DetachFromEvents()
        {
            EventManager.DetachListener<EnergyBetPerCardChangedEvent>(this);
        }

        #endregion //IViewControllerCollectionElement

        #region Private functions

        private void ShowView()
        {
            _prefabLoadRequest = PrefabLoader.InstantiateOnObject(_parentObject,
                                                                  kItemViewPrefabName,
                                                                  CreatePostViewCallback(), 
                                                                  null,
                                                                  null, 
                                                                  kPrefabPoolConfig);
        }

        /// <summary>
        /// The returned callback captures this controller and runs once the pooled prefab is on the
        /// parent.
        /// </summary>
        private Action<GameObject> CreatePostViewCallback()
        {
            return obj =>
                {
                    _itemView = obj.GetComponent<CardSelectItemView>();

                    var config = new CardSelectItemConfig
                    {
                        cardSelectDataSource = this,
                        cardSelectDelegate = this
                    };

                    _itemView.Configure(config);

                    AttachToEvents();

                    // The object name carries the index, for example "CardPickerView_2".
                    obj.name = "CardPickerView_" + Index.ToString();

                    // Lets the owner count down how many items are still loading.
                    _delegate.HandleItemShown();
                };   
        }

        #endregion //Private functions
    }
}
