/*
 * Displays one collectible icon. Configure starts an asynchronous sprite load for the data
 * source's image and shows the icon object only when HasAnimated is true. It then hands this
 * view's transform to the delegate, so the controller can use it as a fly-from point.
 */
using Belsavel.Core;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game
{
    public class PostGameCollectibleItemViewConfig
    {
        public IPostGameCollectibleItemDataSouce itemDataSource;
        public IPostGameCollectibleItemViewDelegate itemViewDelegate;
    }

    public class PostGameCollectibleItemView : MonoBehaviour, IConfigurable<PostGameCollectibleItemViewConfig>
    {
        [SerializeField] private Image _collectibleItemImage;
        [SerializeField] private GameObject _collectibleImageObject;

        private IPostGameCollectibleItemViewDelegate _delegate;

        // IViewConfigurable Begin
        public void Configure(PostGameCollectibleItemViewConfig config)
        {
            _collectibleItemImage.AsyncLoadSprite(config.itemDataSource.CollectibleImage, null, true, true);

            _collectibleImageObject.SetActive(config.itemDataSource.HasAnimated);

            _delegate = config.itemViewDelegate;
            _delegate.SetViewTransform(transform);
        }
        // IViewConfigurable End
    }
}
