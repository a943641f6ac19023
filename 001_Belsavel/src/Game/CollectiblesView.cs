/*
 * Shows the collectibles dialog's header and progress labels and chooses between a normal and a
 * special background. Each button press is forwarded to the delegate set by Configure.
 */
using Belsavel.UI;
using Belsavel.Core;
using UnityEngine;

namespace Belsavel.Game
{
    public class CollectiblesViewConfig
    {
        public ICollectiblesViewDelegate collectiblesViewDelegate;
        public ICollectiblesViewDatasource collectiblesViewDatasource;
    }

    public class CollectiblesView : MonoBehaviour, IConfigurable<CollectiblesViewConfig>
    {
        ICollectiblesViewDelegate _delegate;

        [SerializeField]
        FontController _collectibleNameLabel;
        [SerializeField]
        FontController _collectiblesProgressLabel;
        [SerializeField]
        GameObject _background;
        [SerializeField]
        GameObject _backgroundSpecial;

        /// <summary>
        /// Can be called again on the same view to redraw it for a new room. Exactly one of the two
        /// backgrounds ends up active.
        /// </summary>
        public void Configure(CollectiblesViewConfig config)
        {
            _delegate = config.collectiblesViewDelegate;
            ICollectiblesViewDatasource source = config.collectiblesViewDatasource;

            _collectibleNameLabel.text = source.CollectibleName;
            _collectiblesProgressLabel.text = source.CollectiblesProgressLabel;
            _background.SetActive(!source.IsSpecialWorld);
            _backgroundSpecial.SetActive(source.IsSpecialWorld);
        }

        // CloseButton
        public void OnCloseButtonPressed()
        {
            // Button handlers need Configure to have run, since _delegate is set only there.
            _delegate.OnCloseButtonPressed();
        }

        public void OnPlayThemeButtonPressed()
        {
            // Only forwards; dismissing and navigating are left to the delegate.
            _delegate.OnPlayThemeButtonPressed();
        }

        // PreviousCollectibleButton
        public void OnPreviousCollectibleButtonPressed()
        {
            _delegate.OnPreviousCollectibleButtonPressed();
        }

        // NextCollectibleButton
        public void OnNextCollectibleButtonPressed()
        {
            _delegate.OnNextCollectibleButtonPressed();
        }
    }
}
