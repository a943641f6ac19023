/*
 * Owns the lifetime of one bundle pack item view. Present asks PrefabLoader to instantiate the
 * named prefab under the parent object, and the load callback stores the view and calls Refresh to
 * configure it with the current item and this controller. Dismiss cancels a pending load, cleans
 * up the icon and destroys the object through PrefabLoader under the same prefab name. Presses
 * come back from the view through OnItemPressed and go to the touch responder along with the
 * view's RectTransform.
 */
using Belsavel.Core;
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.BundlePacks.UI
{
    public class BundlePackItemViewController: IViewControllerCollectionElement
    {
        GameObject _parentObject;
        BundlePackItemView _itemView;
        IPrefabLoadRequest _loadRequest;

        IBundlePackItemTouchResponder _touchResponder;

        string _prefabName;

        public BundlePackItemViewController(GameObject parentObject, IBundlePackItem bundlePackItem, IBundlePackItemTouchResponder touchResponder, string prefabName)
        {
            _parentObject = parentObject;
            _touchResponder = touchResponder;
            BundlePackItem = bundlePackItem;
            _prefabName = prefabName;
        }

        /// <summary>
        /// Only settable from outside, so the collection delegate can point a reused controller at
        /// a different item before Refresh reads it.
        /// </summary>
        public IBundlePackItem BundlePackItem { private get; set; }

        public void Present()
        {
            ShowView();
        }

        /// <summary>
        /// Called from the load callback once _itemView is set; a null item leaves the view as it
        /// was.
        /// </summary>
        public void Refresh()
        {
            if (BundlePackItem != null)
            {
                _itemView.Configure(new BundlePackItemViewConfig
                    {
                        bundlePackItem = BundlePackItem,
                        controller = this
                    });
            }
        }

        /// <summary>
        /// Each step is skipped when there is nothing to cancel or destroy, so a second Dismiss
        /// does nothing.
        /// </summary>
        public void Dismiss()
        {
            if (_loadRequest != null)
            {
                _loadRequest.Cancel();
                _loadRequest = null;
            }

            if (_itemView != null)
            {
                _itemView.Cleanup();
                // Destroyed with the same prefab name that was used to instantiate it.
                PrefabLoader.DestroyObject(_itemView.gameObject, _prefabName);
                _itemView = null;
            }
        }

        void ShowView()
        {
            _loadRequest = PrefabLoader.InstantiateOnObject(_parentObject, _prefabName, (obj) =>
                {
                    _itemView = obj.GetComponent<BundlePackItemView>();
                    Refresh();
                });
        }

        public void OnItemPressed()
        {
            if (_touchResponder != null)
            {
                // The as-cast passes null if the view's transform is not a RectTransform.
                _touchResponder.OnBundlePackItemTouched(((_itemView.transform) as RectTransform), BundlePackItem);
            }
        }
    }
}
