/*
 * Main component of a view. It subscribes itself to its ViewShowHideHelper's events in Awake and
 * unsubscribes in OnDestroy. When hiding ends, it dismisses through the helper and, if
 * destroyAfterHiding is set, unmanages and destroys the view. The helper and the parent
 * ViewManager are looked up on first use and cached. MoveAboveRoot lets the parent manager place
 * another view above this one.
 */
using Belsavel.Core;
using UnityEngine;

namespace Belsavel.UI
{
    /// <summary>
    /// A base class for the main component of a view.
    /// </summary>
	public class RootView : MonoBehaviour, IRootView, IViewEventSubscriber, IViewHideEndSubscriber
	{
        private ViewManager _parentViewManager = null;

        [Optional] 
        [SerializeField] 
        private ViewShowHideHelper _viewShowHideHelper = null;

        /// <summary>
        /// When false, a hidden view only gets the helper's dismiss; it stays alive and stays
        /// managed by the parent ViewManager.
        /// </summary>
        public bool destroyAfterHiding = true;

        /// <summary>
        /// Provides access to the view's game object.
        /// </summary>
        public GameObject GameObject
        {
            get { return this.gameObject; }
        }

        /// <summary>
        /// Provides access to the view's parent view manager.
        /// </summary>
        public ViewManager ParentViewManager
        {
            get
            {
                if (this._parentViewManager == null)
                    this._parentViewManager = ViewManager.GetParentViewManager(transform);
                return this._parentViewManager;
            }
        }

        /// <summary>
        /// Provides access to this view's view show/hide helper.
        /// </summary>
        public ViewShowHideHelper ShowHideHelper
        {
            get
            {
                if (this._viewShowHideHelper == null)
                    this._viewShowHideHelper = gameObject.GetOrAddComponent<ViewShowHideHelper>();
                return this._viewShowHideHelper;
            }
        }

        private void Awake()
        {
            if(this._viewShowHideHelper == null)
                this._viewShowHideHelper = gameObject.GetOrAddComponent<ViewShowHideHelper>();

            // Registering itself is what makes OnViewHideEnd run when the helper finishes hiding.
            this.SubscribeToViewEvents(this);
        }

        private void OnDestroy()
        {
            this.UnsubscribeToViewEvents(this);
        }

        public void MoveAboveRoot(GameObject viewToMove)
        {
            // The parent manager places viewToMove above this view's own GameObject.
            ParentViewManager.MoveAboveView(viewToMove, gameObject);
        }

        public void OnViewHideEnd(GameObject view)
        {
            // The dismiss runs in every case, before the destroyAfterHiding check.
            this.ShowHideHelper.ViewDismiss();

            if (destroyAfterHiding)
            {
                // The view is unmanaged first, then passed to Destroy, which Unity carries out at
                // the end of the current frame.
                this.ParentViewManager.UnmanageView(view);
                Destroy(view);
            }
        }

        public void SubscribeToViewEvents(IViewEventSubscriber subscriber)
        {
            this.ShowHideHelper.Subscribe(subscriber);
        }

        public void UnsubscribeToViewEvents(IViewEventSubscriber subscriber)
        {
            this.ShowHideHelper.Unsubscribe(subscriber);
        }
	}
}
