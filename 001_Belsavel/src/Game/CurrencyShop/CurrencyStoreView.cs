/*
 * The store dialog's view. It gives each tab's package collection view the currency id of the same
 * index, taken from the data source, and names itself as their delegate. Package lists reported by
 * those views are forwarded to the store delegate. Configure sets the tab view up, assigns the ids
 * and then refreshes the tabs, so the data source has to answer for every index up to the number
 * of collection views.
 */
using UnityEngine;
using Belsavel.UI;
using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.Game.CurrencyShop
{
    public class CurrencyStoreView : MonoBehaviour, ICurrencyPackageCollectionViewDelegate, IConfigurable<CurrencyStoreViewConfig>
    {
        [SerializeField] CurrencyPackageCollectionView[] _currencyPackageCollectionViews;
        [SerializeField] TabNavigatedView _tabNavigatedView;
        
        ICurrencyStoreViewDelegate _delegate;
        ICurrencyStoreViewDataSource _dataSource;
        int[] _currencyIds;

        public void Configure(CurrencyStoreViewConfig config)
        {
            _dataSource = config.viewDataSource;
            _delegate = config.viewDelegate;
            _tabNavigatedView.Configure(config.tabViewConfig);

            // Tab index i maps to currency i in the data source, so the order of the serialized
            // collection views must match the data source order.
            for (var i = 0; i < _currencyPackageCollectionViews.Length; i++)
            {                
                var currencyId = _dataSource.GetCurrencyIdAtIndex(i);
                _currencyPackageCollectionViews[i].Configure(new CurrencyPackageCollectionViewConfig(){viewDelegate = this, currencyId = currencyId });
            }
            
            Refresh();
        }

        /// <summary>
        /// Only the tab view is refreshed; the package collections fill themselves when shown.
        /// </summary>
        public void Refresh()
        {
            _tabNavigatedView.Refresh();
        }

        public void PresentPackageList(int currencyId, List<GameObject> packageItemViews)
        {
            _delegate.PresentPackageList(currencyId, packageItemViews);
        }

    }
}
