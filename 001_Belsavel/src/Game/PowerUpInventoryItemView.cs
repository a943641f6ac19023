using UnityEngine;
using UnityEngine.UI;
using Belsavel.UI;
using Belsavel.Core;

namespace Belsavel.Game
{
    /// <summary>
    /// Configuration class for power up inventory item view.
    /// </summary>
    public class PowerUpInventoryItemConfig
    {
        //  Pretty much only the image and count will be configured. Animator
        //  will be responsible for its own config.
        public string powerUpImage;
        /// <summary>
        /// Passed in as text, so the caller decides how the number is formatted.
        /// </summary>
        public string powerUpCount;
        /// <summary>
        /// When true, Configure plays the added animation once; a plain refresh leaves it false.
        /// </summary>
        public bool triggerRefreshAnimation;
        public IPowerUpInventoryItemDelegate PowerUpInventoryItemDelegate;
    }

    /// <summary>
    /// Class that which shows the PowerUp item listed in inventory.
    /// </summary>
    public class PowerUpInventoryItemView : MonoBehaviour, IConfigurable<PowerUpInventoryItemConfig>
    {
        //   Layout file reference constants
        private const string kRefreshAnimation = "PowerUpAdded";
        
        //
        // Serialized Fields
        //

        [SerializeField] private Image _powerUpImage;
        [SerializeField] private FontController _powerUpCount;
        [SerializeField] private Animator _refreshAnimationController;

        //
        // Instance variables
        //

        private IPowerUpInventoryItemDelegate _delegate;

        /// <summary>
        /// May run many times on the same view; each call reloads the sprite, resets the count text
        /// and replaces the delegate.
        /// </summary>
        public void Configure(PowerUpInventoryItemConfig config)
        {
           _powerUpImage.AsyncLoadSprite(config.powerUpImage, null, true, true);
           _powerUpCount.text = config.powerUpCount;

            if (config.triggerRefreshAnimation)
            {
                TriggerRefreshAnimation();    
            }

            // The delegate is only set here, so a press before the first Configure finds it null.
            _delegate = config.PowerUpInventoryItemDelegate;
        }

        public void OnPowerUpItemPressed()
        {
            _delegate.OnPowerUpItemPressed();
        }

        private void TriggerRefreshAnimation()
        {
            // The animator is optional on the prefab; without it the count simply changes with no
            // animation.
            if (_refreshAnimationController == null)
            {
                return;
            }

            _refreshAnimationController.SetTrigger(kRefreshAnimation);
        }
    }
}
