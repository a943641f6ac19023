/*
 * Shows a room's collectible board. Once configured with a delegate and a datasource, it can play
 * an intro tween. Each time the view begins showing, it refreshes the bingo flash and the
 * completion animator state, loads the board texture by the datasource's image name, and hands the
 * item views to the delegate to present. Configure has to run before the view is shown, because
 * OnViewShowBegin reads both stored references.
 */
using Belsavel.Core;
using Belsavel.UI;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game
{

    public class CollectibleBoardViewConfig
    {
        public ICollectibleBoardViewDelegate collectibleBoardViewDelegate;
        public ICollectibleBoardViewDatasource collectibleBoardViewDatasource;
    }

    public class CollectibleBoardView : MonoBehaviour, IConfigurable<CollectibleBoardViewConfig>, IViewEventSubscriber, IViewShowBeginSubscriber
    {
        [SerializeField]
        private TweenController _collectibilesTweenController;

        [SerializeField]
        private RawImage _boardImage;

        [SerializeField]
        private TweenController _tweenController;

        [SerializeField]
        private TweenController _flashTweenController;

        [SerializeField]
        private Animator _animator;

        [SerializeField]
        private CollectibleItemView[] _itemViews;

        private ICollectibleBoardViewDelegate _delegate;
        private ICollectibleBoardViewDatasource _dataSource;

        public void Configure(CollectibleBoardViewConfig config)
        {
            _delegate = config.collectibleBoardViewDelegate;
            _dataSource = config.collectibleBoardViewDatasource;

            // Whether the intro tween plays is decided once, at configuration, not on every show.
            if (_dataSource.PlayIntroAnimation)
            {
                _tweenController.PlayOneShot();
            }
        }

        void Awake()
        {
            // Subscribes for the show callbacks that drive OnViewShowBegin; OnDestroy later finds
            // the same helper with GetComponent to unsubscribe.
            this.GetOrAddComponent<ViewShowHideHelper>().Subscribe(this);
        }

        void OnDestroy()
        {
            GetComponent<ViewShowHideHelper>().Unsubscribe(this);
        }

        public void OnViewShowBegin(GameObject view)
        {
            UpdateCollectibleBoardState();

            TextureLoader.LoadTextureOnObject(_boardImage.gameObject, _dataSource.CollectionCardImageName, HandleTextureLoad);

            _delegate.PresentCollectibleCollection(_collectibilesTweenController, _itemViews);
        }

        private void HandleTextureLoad(Texture tex)
        {
            _boardImage.texture = tex;
        }

        /// <summary>
        /// Public so callers can refresh the flash and completion state without showing the view
        /// again; the flash plays only when the datasource reports a new bingo.
        /// </summary>
        public void UpdateCollectibleBoardState()
        {
            if (_dataSource.HasNewCollectibleBingo)
            {
                _flashTweenController.PlayOneShot();
            }

            _animator.SetBool("IsCollectionComplete", _dataSource.IsCollectionComplete);
        }
    }
}
