/*
 * Binds one collectible entry to its tile view. Present fetches the view at Index from the board
 * data source and configures it with this controller as both data source and delegate, which makes
 * the view report its transform back. Dismiss drops the view and turns Refresh into a no-op. The
 * tween attach and detach calls dereference the view, so they only work between Present and
 * Dismiss.
 */
using UnityEngine;
using Belsavel.UI;
using Belsavel.Game.Bingo;

namespace Belsavel.Game
{
    public class CollectibleItemViewController : ICollectibleItemViewDataSource, ICollectibleItemViewDelegate, IViewControllerCollectionElement
    {
        private CollectibleItemView _itemView;
        private int _index;
        private Transform _viewTransform;
        
        private CollectibleItemViewControllerDataSource _dataSource;

        public CollectibleItemViewController(CollectibleItemViewControllerDataSource dataSource)
        {
            _dataSource = dataSource;
        }

        //ICollectibleItemViewDataSource
        public string IconName { get; set; }
        /// <summary>
        /// Only the owner sets it. It must be set before Present, since ShowView uses it to find
        /// the view.
        /// </summary>
        public int Index
        {
            private get { return _index; }
            set { _index = value; }
        }

        //IViewControllerCollectionElement
        public void Present()
        {
            ShowView();
        }

        public void Refresh()
        {
            if (_itemView != null)
            {
                _itemView.Configure(new CollectibleItemViewConfig
                {
                    dataSource = this,
                    viewDelegate = this
                });
            }
        }

        public void Dismiss()
        {
            _itemView = null;
        }

        //ICollectibleItemViewDelegate
        public Transform ViewTransform { get { return _viewTransform; } }

        public string CollectibleImageName
        {
            get { return IconName; }
        }

        public bool IsBingoed { get; set; }

        /// <summary>
        /// Called by the view during Configure; until then ViewTransform is null.
        /// </summary>
        public void SetViewTransform(Transform transform)
        {
            _viewTransform = transform;
        }

        void ShowView()
        {
            _itemView = _dataSource.GetItemViewAtIndex(Index);
            Refresh();
        }

        public void AttachTweenController(TweenController tweenController)
        {
            _itemView.FlashAnimImage.ParentController = tweenController;
        }

        public void RemoveTweenController()
        {
            _itemView.FlashAnimImage.ParentController = null;
        }
    }
}
