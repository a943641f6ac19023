/*
 * Holds the image name and count for one power-up inventory slot and turns them into a loaded item
 * view. Configure only caches the values; Present starts an asynchronous prefab load under the
 * parent object, and the load callback stores the view and applies the cached values. Refresh and
 * RefreshAmountWithAnimation need that view to have been set by the load callback first. A press
 * on the view comes back through OnPowerUpItemPressed and runs the callback given at construction.
 * Dismiss cancels a pending load, destroys the view and can be called again without effect.
 */
using UnityEngine;
using Belsavel.Core;
using Belsavel.UI;

namespace Belsavel.Game
{
    /// <summary>
    /// View controller for power up item that lives in the inventory.
    /// </summary>
    public class PowerUpInventoryItemViewController : IPowerUpInventoryItemDelegate, IConfigurable<PowerUpInventoryItemConfig>, IViewControllerCollectionElement
    {
        //   Layout file reference constant
        private const string kItemViewPrefabName = "PowerUpStoreInventoryView";
        
        //
        // Instance variables
        //

        private GameObject _parentObject;
        private PowerUpInventoryItemView _itemView;
        /// <summary>
        /// Kept so Dismiss can cancel a prefab load that has not finished yet.
        /// </summary>
        private IPrefabLoadRequest _loadRequest;
        private System.Action _itemTappedCallback;
        /// <summary>
        /// Image and count are cached here so every Refresh can rebuild a full config for the view.
        /// </summary>
        private string _powerUpImage;
        private string _powerUpCount;

        public PowerUpInventoryItemViewController(GameObject parentObject, System.Action itemTappedCallback)
        {
            _parentObject = parentObject;
            _itemTappedCallback = itemTappedCallback;
        }
        
        //
        // MARK: IConfigurable
        //

        public void Configure(PowerUpInventoryItemConfig config)
        {
            // Only stores the values; nothing is shown until the view has loaded and Refresh runs.
            _powerUpImage = config.powerUpImage;
            _powerUpCount = config.powerUpCount;
        }

        //
        // MARK: Visibility Transitions
        //

        public void Present()
        {
            ShowView();
        }

        public void RefreshAmountWithAnimation(string newCount)
        {
            // The new count is stored as well, so a later plain Refresh keeps it instead of going
            // back to the old value.
            _powerUpCount = newCount;
            Refresh(true);
        }

        public void Refresh()
        {
            Refresh(false);
        }

        private void Refresh(bool triggerAnimation)
        {
            // Passes this controller as the view's delegate, so a press on the view reaches
            // OnPowerUpItemPressed.
            _itemView.Configure(new PowerUpInventoryItemConfig
            {
                powerUpImage = _powerUpImage,
                powerUpCount = _powerUpCount,
                triggerRefreshAnimation = triggerAnimation,
                PowerUpInventoryItemDelegate = this
            });
        }
        
        public void Dismiss()
        {
            if (_loadRequest != null)
            {
                _loadRequest.Cancel();
                // Clearing the fields makes a second Dismiss call skip both steps.
                _loadRequest = null;
            }

            if (_itemView != null)
            {
                UnityEngine.Object.Destroy(_itemView.gameObject);
                _itemView = null;
            }
        }

        //
        // MARK: IPowerUpInventoryItemDelegate implementation
        //
        
        public void OnPowerUpItemPressed()
        {
            _itemTappedCallback();
        }

        //
        // MARK: Instance Utility Methods
        //

        private void ShowView()
        {
            // The callback applies the cached config without animation; the refresh animation only
            // plays through RefreshAmountWithAnimation.
            _loadRequest = PrefabLoader.InstantiateOnObject(_parentObject, kItemViewPrefabName, (obj) => {
                _itemView = obj.GetComponent<PowerUpInventoryItemView>();
                Refresh();
            }, null);
        }
    }
}
