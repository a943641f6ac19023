/*
 * Shows one bundle pack item: Configure copies the item's icon prefab, fallback sprite, quantity
 * and name into whichever optional fields are assigned, and stores the controller that presses are
 * forwarded to.
 */
using Belsavel.Core;
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.BundlePacks.UI
{
    public class BundlePackItemViewConfig
    {
        public IBundlePackItem bundlePackItem;
        public BundlePackItemViewController controller;
    }

    public class BundlePackItemView : MonoBehaviour, IConfigurable<BundlePackItemViewConfig>
	{
		[Optional, SerializeField]
        UI3DImage _icon = null;

		[SerializeField, Optional]
        FontController _quantityLabel = null;

		[Optional, SerializeField]
        FontController _nameLabel = null;

        BundlePackItemViewController _controller;

        public void Configure(BundlePackItemViewConfig config)
		{
			var bundlePackItem = config.bundlePackItem;

			if (_icon != null)
			{
				_icon.Setup(bundlePackItem.ImagePrefabName, bundlePackItem.FallbackSprite);
			}

			if (_quantityLabel != null)
			{
				_quantityLabel.text = bundlePackItem.QuantityLabelText;
			}

			if (_nameLabel != null)
			{
				_nameLabel.text = bundlePackItem.NameLabelText;
			}

            _controller = config.controller;
		}

		/// <summary>
		/// Releases the icon's content before the view's object is destroyed, as
		/// BundlePackItemViewController.Dismiss does.
		/// </summary>
		public void Cleanup()
		{
			if (_icon != null)
			{
				_icon.Cleanup();
			}
		}

        /// <summary>
        /// Needs Configure to have run first so that _controller is set.
        /// </summary>
        public void OnItemPressed()
        {
            _controller.OnItemPressed();
        }
	}
}
