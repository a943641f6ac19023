/*
 * Manages one reward item view. Present loads a prefab asynchronously under the parent object, and
 * once loaded, Refresh configures it with this controller as both data source and delegate.
 * Dismiss cancels any pending load, stops the scaling coroutine and returns the view to the prefab
 * pool. RewardItem, AnimatingRewardAmount and RewardString are set from outside and read by the
 * view on each Refresh.
 */
using System;
using UnityEngine;

namespace Belsavel.Game
{
    public class PostGameRewardItemViewController : IPostGameRewardItemDataSource, IPostGameRewardItemViewDelegate, Belsavel.UI.IViewControllerCollectionElement
    {
        /// <summary>
        /// Pool limit passed to DestroyObject when the view is dismissed.
        /// </summary>
        private const int kMaxPoolCount = 8;
        /// <summary>
        /// Delay in seconds before the scaling animation starts.
        /// </summary>
        private const float kScalingDelay = 0.2f;

        private GameObject _parentObject;
        /// <summary>
        /// Default prefab, replaced only when the constructor gets a non-null name.
        /// </summary>
        private string _prefabName = "PostBingoRewardView";
        private PostGameRewardItemView _itemView;
        private Belsavel.Core.IPrefabLoadRequest _loadRequest;
        private Transform _viewTransform;
        private Belsavel.Core.CoroutineHelper _scalingCoroutine;

        public PostGameRewardItemViewController(GameObject parentObject, string prefabName = null)
        {
            _parentObject = parentObject;
            if (prefabName != null)
            {
                _prefabName = prefabName;
            }
        }

        #region IPostGameRewardItemDataSource
        public Belsavel.Rewards.IReward RewardItem { get; set; }
        public int AnimatingRewardAmount { get; set; }
        #endregion

        #region IPostGameRewardItemViewDelegate
        public void Present()
        {
            ShowView();
        }
        public void Refresh()
        {
            // Before the prefab finishes loading there is no view. The load callback calls Refresh
            // again once it exists.
            if (_itemView == null)
            {
                return;
            }
            
            _itemView.Configure(new PostGameRewardItemViewConfig { itemDataSource = this, itemViewDelegate = this });
        }
        public void Dismiss()
        {
            // Each step nulls its field, so calling Dismiss twice does nothing more the second
            // time.
            if (_loadRequest != null)
            {
                _loadRequest.Cancel();
                _loadRequest = null;
            }

            if (_scalingCoroutine != null)
            {
                _scalingCoroutine.Stop();
                _scalingCoroutine = null;
            }

            if (_itemView != null)
            {
                Belsavel.Core.PrefabLoader.DestroyObject(_itemView.gameObject, _prefabName, kMaxPoolCount, string.Empty);
                _itemView = null;
            }
        }
        public string ForegroundImageName
        {
            get 
            {
                // Maps singular icon names to plural ones. For example, "icon_coin.png" becomes
                // "icon_coins.png"; any other name passes through unchanged. This throws if
                // RewardItem is null.
                string imageName = RewardItem.DisplaySpriteName();
                switch (imageName)
                {
                    case "icon_coin.png":
                      imageName = "icon_coins.png";
                      break;
                    case "icon_key.png":
                      imageName = "icon_keys.png";
                      break;
                }
                return imageName;
            }
        }
        public string RewardString { get; set; }
        #endregion

        #region IViewControllerCollectionElement
        public void SetViewTransform(Transform transform)
        {
            _viewTransform = transform;
        }
        #endregion

        #region Internal Methods
        public void RefreshToOriginalReward()
        {
            // Resets the label to the reward's full count, formatted with AddValueString, then
            // reconfigures the view so it shows the new text.
            RewardString = string.Format(AppSharedStrings.AddValueString, RewardItem.Count());
            Refresh();
        }
        void ShowView()
        {
            // The request is kept so Dismiss can cancel it. Calling Present again overwrites the
            // reference to any earlier request.
            _loadRequest = Belsavel.Core.PrefabLoader.InstantiateOnObject(
                _parentObject,
                _prefabName,
                obj => { // Prefab has finished loaded
                    _itemView = obj.GetComponent<PostGameRewardItemView>();
                    Refresh();
                });
        }
        #endregion

        #region Properties
        public Transform ViewTransform { get { return _viewTransform; } }
        #endregion
        #region Helpers
        public void AnimateScalingWithDelay(int animatingAmount)
        {
            // The coroutine is stored so Dismiss can stop it. The callback still checks _itemView,
            // because the view may not be loaded yet or may already be gone when the delay ends.
            _scalingCoroutine = Belsavel.Core.CoroutineHelper.DoAfterDelay(kScalingDelay, (stopped) =>
            {
                if (_itemView == null)
                {
                    return;
                }
                _itemView.AnimateScaling(animatingAmount);
            });
        }
        #endregion
    }
}
