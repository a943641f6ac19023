using UnityEngine;

namespace Belsavel.UI
{
    public static class IRootViewExtensions
    {
        /// <summary>
        /// Shows this root view in place of the others: every other root view shown by the same
        /// manager is hidden.
        /// </summary>
        public static void ReplaceRoot(this IRootView rootView)
        {
            ViewManager viewManager = rootView.ParentViewManager;
            if (viewManager != null)
            {
                foreach (Transform child in viewManager.transform)
                {
                    IRootView other = child.GetComponent<IRootView>();
                    if (other != null && other != rootView && child.gameObject.activeSelf)
                        Hide(other);
                }
            }
            rootView.ShowHideHelper.DoShowView();
        }

        public static void Hide(this IRootView rootView)
        {
            rootView.ShowHideHelper.DoHideView();
        }
    }
}
