/*
 * Displays one collection tile. Configure loads the icon sprite, shows the background when the
 * tile is bingoed and reports the tile's transform to the delegate. FlashAnimImage exposes the
 * tween that win-pattern playback re-parents.
 */
using Belsavel.Core;
using UnityEngine;
using UnityEngine.UI;
using Belsavel.UI;

namespace Belsavel.Game
{
    public class CollectibleItemViewConfig
    {
        public ICollectibleItemViewDataSource dataSource;
        public ICollectibleItemViewDelegate viewDelegate;
    }

    public class CollectibleItemView : MonoBehaviour, IConfigurable<CollectibleItemViewConfig>
    {
        [SerializeField]
        Image _collectibleImage;
        [SerializeField]
        GameObject _tileBackgroundObject;
        [SerializeField]
        TweenBase _tweenImage;

        ICollectibleItemViewDelegate _delegate;

        public void Configure(CollectibleItemViewConfig config)
        {
            // An empty name skips loading, leaving whatever sprite the reused tile already had.
            if (!string.IsNullOrEmpty(config.dataSource.CollectibleImageName))
            {
                _collectibleImage.AsyncLoadSprite(config.dataSource.CollectibleImageName, null, false, true);
            }
            _tileBackgroundObject.SetActive(config.dataSource.IsBingoed);

            _delegate = config.viewDelegate;
            _delegate.SetViewTransform(transform);
        }

        public TweenBase FlashAnimImage
        {
            get { return _tweenImage; }
        }
    }
}
