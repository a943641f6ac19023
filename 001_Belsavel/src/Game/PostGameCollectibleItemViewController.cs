/*
 * Owns one pooled collectible icon view inside a given parent object and acts as both its data
 * source and its delegate. Configure stores the image name and the animated and hidden flags.
 * Present then requests the PostGameCollectionRewardView prefab unless the item is hidden, and the
 * load callback configures the new view with this controller. The view reports its transform back
 * through SetViewTransform, which other controllers read through ViewTransform, and Dismiss
 * cancels a pending load and hands the view back to the prefab loader.
 */
using UnityEngine;
using Belsavel.Core;
using Belsavel.UI;


namespace Belsavel.Game
{
    public class PostGameCollectibleItemConfig
    {
        public string collectibleImage;
        public bool hasAnimated;
        public bool shouldHide;
    }

    public class PostGameCollectibleItemViewController : IPostGameCollectibleItemDataSouce, IPostGameCollectibleItemViewDelegate, IConfigurable<PostGameCollectibleItemConfig>, IViewControllerCollectionElement
    {
        private const string kPrefabName = "PostGameCollectionRewardView";
        /// <summary>
        /// Pool limit passed to PrefabLoader.DestroyObject along with the prefab name when the view
        /// is released.
        /// </summary>
        private const int kMaxPoolCount = 8;

        private GameObject _parent;
        private string _collectibleImage;
        private PostGameCollectibleItemView _itemView;
        private IPrefabLoadRequest _loadRequest;
        private bool _hasAnimated;
        private bool _shouldHide;
        private Transform _viewTransform;

        public PostGameCollectibleItemViewController(GameObject parent)
        {
            _parent = parent;
        }
        
        public void Configure(PostGameCollectibleItemConfig data)
        {
            _collectibleImage = data.collectibleImage;
            _hasAnimated = data.hasAnimated;
            _shouldHide = data.shouldHide;
        }

        public Transform ViewTransform
        {
            get
            {
                return _viewTransform;
            }
        }

        // IPostGameCollectibleItemDataSouce Begin
        public string CollectibleImage
        {
            get
            {
                return _collectibleImage;
            }
        }

        /// <summary>
        /// Setting this to false and then calling Refresh hides the icon object, because the view
        /// activates that object only when this flag is true.
        /// </summary>
        public bool HasAnimated
        {
            get
            {
                return _hasAnimated;
            }
            set
            {
                _hasAnimated = value;
            }
        }

        public bool ShouldHide 
        {
            get
            {
                return _shouldHide;
            }
        }
        // IPostGameCollectibleItemDataSouce End

        // IPostGameCollectibleItemViewDelegate Begin
        public void SetViewTransform(Transform transform)
        {
            _viewTransform = transform;
        }
        // IPostGameCollectibleItemViewDelegate End

        public void Present()
        {
            ShowView();
        }

        public void Refresh()
        {
            // Does nothing before the prefab has loaded or after Dismiss; each call builds a new
            // config, so the view rereads every property.
            if (_itemView != null)
            {
                _itemView.Configure(new PostGameCollectibleItemViewConfig{itemDataSource = this, itemViewDelegate = this});
            }
        }

        public void Dismiss()
        {
            // Handles both a still-pending load and an already-loaded view, and clears each
            // reference so a repeated call does nothing.
            if (_loadRequest != null)
            {
                _loadRequest.Cancel();
                _loadRequest = null;
            }

            if (_itemView != null)
            {
                PrefabLoader.DestroyObject(_itemView.gameObject, kPrefabName, kMaxPoolCount, string.Empty);
                _itemView = null;
            }
        }

        private void ShowView()
        {
            // Hidden items never request a prefab, so they get no view and their ViewTransform
            // stays null.
            if (ShouldHide == true)
            {
                return;
            }

            _loadRequest = PrefabLoader.InstantiateOnObject(_parent, kPrefabName, OnCollectibleItemViewLoaded);
        }

        private void OnCollectibleItemViewLoaded(GameObject obj)
        {
            // Refresh configures the view, and the view then calls SetViewTransform, so
            // ViewTransform is set only after this callback.
            _itemView = obj.GetComponent<PostGameCollectibleItemView>();
            Refresh();
        }
    }
}
