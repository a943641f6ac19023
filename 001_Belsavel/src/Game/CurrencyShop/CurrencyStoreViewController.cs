/*
 * Runs the currency store dialog and one package collection controller shared by all tabs. Each
 * tab's collection view reports its package GameObjects as it starts showing, and these are kept
 * by currency id. When the active tab changes, the shared collection controller is dismissed,
 * reconfigured with that tab's data source and views, and presented again. _instance is set when
 * the dialog begins showing and cleared on dismiss, so ReuseOrMakeViewController reuses a store
 * only while it is on screen. CurrencyStoreViewModel keeps the ordered data sources that give each
 * tab its index.
 */
using System.Collections.Generic;
using Belsavel.UI;
using Belsavel.UI.Snapshotter;
using Belsavel.Core;
using Belsavel.Game.CurrencyShop;
using Belsavel.S8Log;
using UnityEngine;


namespace Belsavel.Game.CurrencyShop
{
    public class CurrencyStoreViewController : ICurrencyPackageCollectionViewControllerDelegate, ICurrencyStoreViewDataSource, ICurrencyStoreViewDelegate, ITabNavigatedViewDataSource, ITabNavigatedViewDelegate, IViewEventSubscriber, IViewShowBeginSubscriber, IViewDismissSubscriber
    {
        /// <summary>
        /// Holds the store that is on screen, or null when none is.
        /// </summary>
        static CurrencyStoreViewController _instance;
        CurrencyStoreViewModel _model = new CurrencyStoreViewModel();
        
        CurrencyPackageCollectionViewController _currencyPackageCollectionViewController;
        ReusableDialog _view;
        CurrencyStoreView _storeView;

        /// <summary>
        /// -1 means no tab; GetIndexForCurrencyId returns it for an unknown currency id.
        /// </summary>
        int _activeIndex = -1;
        /// <summary>
        /// Package GameObjects reported by each tab's collection view, keyed by currency id.
        /// </summary>
        Dictionary<int, List<GameObject>> _packageItemViews;

        CurrencyStoreViewController(int currencyId) 
        {
            _activeIndex = _model.GetIndexForCurrencyId(currencyId);
            _packageItemViews = new Dictionary<int, List<GameObject>>();
        }

        public int ActiveIndex { get { return _activeIndex; } }

        /// <summary>
        /// A store that is already showing only switches to the requested currency's tab. Otherwise
        /// a new controller is created, and it becomes the reused instance once its view starts
        /// showing.
        /// </summary>
        public static CurrencyStoreViewController ReuseOrMakeViewController(int currencyId)
        {
            if (_instance != null)
            {
                _instance.SetActiveCurrencyId(currencyId);
                return _instance;
            }
            return new CurrencyStoreViewController(currencyId);
        }

        public void Present()
        {
            Present(this);
        }

        public static void Present(CurrencyStoreViewController controller, ViewPresentation type = ViewPresentation.Immediate)
        {
            // ShowView is queued with the presentation manager, and OnViewDismiss removes the same
            // method from it.
            Singleton<ViewPresentationManager>.Instance.PushUnique<CurrencyStoreViewController>(controller.ShowView, type);
        }

        void ShowView()
        {
            Belsavel.UI.Snapshotter.MainCanvasSnapshotter.PauseAndDisplay();

            // The store view is configured before the dialog is stored and shown. Subscribing
            // before Show lets OnViewShowBegin reach this controller and register it as the
            // instance.
            ViewManagerRegistry.MainViewManager.ReuseOrCreate<ReusableDialog>("CurrencyStoreDialog", view =>
            {
                _storeView = view.GetComponent<CurrencyStoreView>();
                
                var tabViewConfig = new TabNavigatedViewConfig()
                {
                    viewDataSource = this,
                    viewDelegate = this,
                };

                var viewConfig = new CurrencyStoreViewConfig()
                {
                    viewDataSource = this,
                    viewDelegate = this,
                    tabViewConfig = tabViewConfig
                };
                
                _storeView.Configure(viewConfig);
                _view = view;
                _view.GetOrAddComponent<SnapshotRemovalBehavior>();
                _view.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
                _view.SubscribeToViewEvents(this);
                _view.Show();
            });
        }

        public void Dismiss()
        {
            if (_view != null)
            {
                _view.Hide();
            }
        }

        /// <summary>
        /// The list for a currency is replaced on every report. Presentation starts only on that
        /// currency's first report and only while it is the active tab. Later tab changes present
        /// through SetActiveIndex instead.
        /// </summary>
        public void PresentPackageList(int currencyId, List<GameObject> packageItemViews)
        {
            var containsCurrencyId = _packageItemViews.ContainsKey(currencyId);
            _packageItemViews[currencyId] = packageItemViews;

            if (!containsCurrencyId && currencyId == GetCurrencyIdAtIndex(ActiveIndex))
            {
                PresentCurrencyPackageCollection();
            }
        }

        public int GetCurrencyIdAtIndex(int index)
        {
            return _model.GetCurrencyIdAtIndex(index);
        }        

        public void SetActiveIndex(int index)
        {   
            // Returning early for the same index avoids dismissing the collection and fetching its
            // items again.
            if (index == _activeIndex)
            {
                return;
            }

            _activeIndex = index;
            PresentCurrencyPackageCollection();
        }

        public void SetActiveCurrencyId(int currencyId)
        {
            var index = _model.GetIndexForCurrencyId(currencyId);
            SetActiveIndex(index);
        }

        /// <summary>
        /// Does nothing for an index with no data source, such as -1. The previous collection is
        /// dismissed before anything else, so an open purchase confirmation is cleaned up. If the
        /// new tab has not reported its views yet, this stops there, and PresentPackageList
        /// presents it on the first report. A single collection controller is kept and
        /// reconfigured, and Present fetches fresh items for it.
        /// </summary>
        private void PresentCurrencyPackageCollection()
        {
            var dataSource = _model.GetDataSourceAtIndex(_activeIndex);
            ICurrencyPackageCollectionViewControllerDelegate viewDelegate = this;
            
            if (dataSource == null)
            {
                return;
            }

            _storeView.Refresh();

            if (_currencyPackageCollectionViewController != null)
            {
                _currencyPackageCollectionViewController.Dismiss();
            }

            var currencyId = dataSource.CurrencyId;

            if (!_packageItemViews.ContainsKey(currencyId))
            {
                return;
            }

            var config = new CurrencyPackageCollectionViewControllerConfig(viewDelegate, dataSource, _packageItemViews[currencyId]);
            if (_currencyPackageCollectionViewController == null)
            {
                _currencyPackageCollectionViewController = new CurrencyPackageCollectionViewController(config);
            }
            else
            {
                _currencyPackageCollectionViewController.Configure(config);    
            }
            CurrencyPackageCollectionViewController.Present(_currencyPackageCollectionViewController);
        }

        /// <summary>
        /// A failure in the favor currency shows an error dialog. A failure in any other currency
        /// switches to the favor currency's tab; for example, a coin package priced in gems that
        /// fails opens the gems tab.
        /// </summary>
        public void HandleNotEnoughCurrency(int currencyId)
        {
            if (currencyId == GameContextModel<Belsavel.Core.AppConstants.ISharedConstants, Belsavel.Core.AppConstants.SharedConstants>.Instance.FavorCurrencyId)
            {
                string ctaButtonText = AppSharedStrings.CurrencyPurchaseErrorButtonText;
                var messageViewController = new MessageViewController(AppSharedStrings.CurrencyPurchaseErrorHeader, AppSharedStrings.CurrencyPurchaseErrorBody, "MessageDialog", ctaButtonText, null, null, null, true, true, true, null);
                MessageViewController.Present(messageViewController, ViewPresentation.Immediate);
                return;
            }

            var index =  _model.GetIndexForCurrencyId(GameContextModel<Belsavel.Core.AppConstants.ISharedConstants, Belsavel.Core.AppConstants.SharedConstants>.Instance.FavorCurrencyId);
            SetActiveIndex(index);
        }

        public void OnViewShowBegin(GameObject view)
        {
            _instance = this;
        }

        /// <summary>
        /// The queued show request is dropped, events are unsubscribed and the collection is
        /// dismissed. Clearing _instance makes the next request build a new controller.
        /// </summary>
        public void OnViewDismiss(GameObject view)
        {
            Singleton<ViewPresentationManager>.Instance.Remove(ShowView);
            
            if (_view != null)
            {
                _view.UnsubscribeToViewEvents(this);
            }
            if (_currencyPackageCollectionViewController != null)
            {
                _currencyPackageCollectionViewController.Dismiss();
            }           
            _instance = null;
        }

    }
    
    public class CurrencyStoreViewModel
    {
        /// <summary>
        /// List order fixes the tab indexes: 0 is coins, 1 is gems and 2 is tickets.
        /// </summary>
        public List<ICurrencyPackageCollectionViewControllerDataSource> _dataSources;

        public CurrencyStoreViewModel()
        {
            _dataSources = new List<ICurrencyPackageCollectionViewControllerDataSource>();
            _dataSources.Add(new CoinsCurrencyStoreItemModel());
            _dataSources.Add(new GemsCurrencyStoreItemModel());
            _dataSources.Add(new TicketsCurrencyStoreItemModel());
        }

        /// <summary>
        /// Returns the first match by linear search, or -1 when no data source has that id.
        /// </summary>
        public int GetIndexForCurrencyId(int currencyId)
        {
            for (var i = 0; i < _dataSources.Count; i++)
            {
                if (_dataSources[i].CurrencyId == currencyId)
                {
                    return i;
                }
            }

            return -1;
        }

        public int GetCurrencyIdAtIndex(int index)
        {
            // For an index the list does not contain, such as -1, the result is -1 rather than an
            // exception.
            if (!_dataSources.ContainsIndex(index))
            {
                return -1;
            }

            return _dataSources[index].CurrencyId;
        }

        public ICurrencyPackageCollectionViewControllerDataSource GetDataSourceAtIndex(int index)
        {
            if (!_dataSources.ContainsIndex(index))
            {
                return null;
            }
            return _dataSources[index];
        }

    }
}
