using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.Game
{
    /// <summary>
    /// Configuration class for PowerUP store view.
    /// </summary>
    public class PowerUpStoreViewConfig
    {
        public IPowerUpStoreViewDelegate PowerUpStoreViewDelegate;
    }

    /// <summary>
    /// View of the Power Up Store.
    /// Provides buttons that triggers logic in PowerUpStoreViewController.
    /// </summary>
    public class PowerUpStoreView : MonoBehaviour, IConfigurable<PowerUpStoreViewConfig>, IViewEventSubscriber, IViewShowBeginSubscriber
    {
        //
        // Serialized Fields
        //
        
        [SerializeField] private GameObject _inventoryContainer;
        /// <summary>
        /// The number of slots in the layout limits how many packages can be shown; see PoolCount
        /// in the controller.
        /// </summary>
        [SerializeField] private List<GameObject> _packageItemViews;
        
        //
        // Instance variables
        //
        
        private IPowerUpStoreViewDelegate _delegate;

        private void Awake()
        {
            // Registers for the show-begin event that fills the lists through OnViewShowBegin.
            this.GetOrAddComponent<ViewShowHideHelper>().Subscribe(this);
        }

        private void OnDestroy()
        {
            // Uses GetComponent, not GetOrAdd, because Awake always added the helper.
            this.GetComponent<ViewShowHideHelper>().Unsubscribe(this);
        }

        //
        // MARK: IConfigurable
        //

        public void Configure(PowerUpStoreViewConfig config)
        {
            _delegate = config.PowerUpStoreViewDelegate;
        }

        //
        // MARK: IViewShowBeginSubscriber
        //

        public void OnViewShowBegin(GameObject view)
        {
            // Runs each time the dialog starts showing, so a reused dialog is filled again with
            // current data.
            _delegate.PresentPowerUpInventoryList(_inventoryContainer);
            _delegate.PresentPowerUpPackageList(_packageItemViews);
        }

        //
        // MARK: UI Callbacks
        //

        //  Open Power Up Store Info
        public void OnPowerUpInfoPressed()
        {
            _delegate.OpenPowerUpInfoDialog();
        }
        
        public void OnAskFriendsPressed()
        {
            _delegate.OpenSocialItemRequestDialog();
        }
    }
}
