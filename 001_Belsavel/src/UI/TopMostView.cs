using UnityEngine;

namespace Belsavel.UI
{
    /// <summary> 
    /// Always places a transform as the top most View in its Parent View Manager
    /// </summary>
    public class TopMostView : MonoBehaviour
    {
        private ViewManager _parentViewManager = null;

        /// <summary>
        /// Checked every frame, so the view is moved back to the top whenever another view is
        /// placed above it.
        /// </summary>
        private void Update()
        {
            if (!this.ParentViewManager.IsTopView(this.gameObject))
                this.ParentViewManager.MoveToTop(this.gameObject);
        }

        private ViewManager ParentViewManager
        {
            get
            {
                if (_parentViewManager == null)
                    _parentViewManager = ViewManager.GetParentViewManager(transform);
                return _parentViewManager;
            }
        }
    }
}
