/*
 * Shows and hides a view through a ViewShowHideHelper and, once hiding ends, stores the view in
 * the parent ViewManager for reuse instead of destroying it. In Awake it subscribes itself to the
 * helper, so the helper's hide-end event arrives at OnViewHideEnd; OnDestroy removes that
 * subscription. The helper and the parent manager are both found on first use and then cached.
 */
using UnityEngine;
using Belsavel.Core;
using System;

namespace Belsavel.UI
{
    /// <summary>
    /// A script for reusable views that allows you to control show/hide and send/receive view events.
    /// </summary>
	public class ReusableView : MonoBehaviour, IViewEventSubscriber, IViewHideEndSubscriber
	{
        /// <summary>
        /// Can be assigned in the inspector; if it is left empty, Awake finds or adds a helper on
        /// the same GameObject.
        /// </summary>
        [Optional]
        [SerializeField] 
        private ViewShowHideHelper _viewShowHideHelper = null;
        /// <summary>
        /// Found on first use with ViewManager.GetParentViewManager from this transform, then
        /// cached.
        /// </summary>
        private ViewManager _parentViewManager = null;

        private ViewShowHideHelper ShowHideHelper
        {
            get
            {
                // Lets Show, Hide or Subscribe work even when another component calls them before
                // this component's Awake has run.
                if (_viewShowHideHelper == null)
                    _viewShowHideHelper = gameObject.GetOrAddComponent<ViewShowHideHelper>();
                return _viewShowHideHelper;
            }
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

        private void Awake()
        {
            if(this._viewShowHideHelper == null)
                this._viewShowHideHelper = gameObject.GetOrAddComponent<ViewShowHideHelper>();

            // This self-subscription routes the helper's hide-end event to OnViewHideEnd; without
            // it, hidden views would never be stored for reuse.
            this.SubscribeToViewEvents(this);
        }

        private void OnDestroy()
        {
            this.UnsubscribeToViewEvents(this);
        }

        public void Show()
        {
            this.ShowHideHelper.DoShowView();
        }

        public void Hide()
        {
            this.ShowHideHelper.DoHideView();
        }

        public void OnViewHideEnd(GameObject view)
        {
            this.ShowHideHelper.ViewDismiss();

            // The view is stored under its GameObject name after the dismiss, so it is kept for
            // reuse rather than destroyed.
            this.ParentViewManager.StoreForReuse(view, view.name);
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
