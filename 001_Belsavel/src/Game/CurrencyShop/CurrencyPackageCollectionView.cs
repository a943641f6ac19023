/*
 * Passes this view's currency id and its serialized package GameObjects to a delegate each time
 * the view begins showing, so the delegate can fill them with shop items. Awake gets or adds a
 * ViewShowHideHelper and subscribes to its show events, and OnDestroy unsubscribes. Configure has
 * to run before the first show, or OnViewShowBegin calls through a null delegate.
 */
using UnityEngine;
using Belsavel.UI;
using Belsavel.LorreNo;
using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.S8Log;
using Belsavel.CurrencyShop;
using Belsavel.Game.CurrencyShop;


namespace Belsavel.Game.CurrencyShop
{
    public class CurrencyPackageCollectionView : MonoBehaviour, IConfigurable<CurrencyPackageCollectionViewConfig>, IViewEventSubscriber, IViewShowBeginSubscriber
    {

        [SerializeField] List<GameObject> _packageItemViews;
        ICurrencyPackageCollectionViewDelegate _delegate;
        int _currencyId;
        ViewShowHideHelper _viewShowHideHelper;
        void Awake()
        {
            _viewShowHideHelper = this.GetOrAddComponent<ViewShowHideHelper>();
            _viewShowHideHelper.Subscribe(this);
        }
        
        void OnDestroy()
        {
            _viewShowHideHelper.Unsubscribe(this);
        }

        public void Configure(CurrencyPackageCollectionViewConfig config)
        {
            _delegate = config.viewDelegate;
            _currencyId = config.currencyId;
        }

        //IViewShowBeginSubscriber
        public void OnViewShowBegin(GameObject view)
        {
            _delegate.PresentPackageList(_currencyId, _packageItemViews);
        }

    }
}
