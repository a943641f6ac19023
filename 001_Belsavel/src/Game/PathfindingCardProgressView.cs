/*
 * A Unity view component for the per-card progress panel. Configure stores the delegate and
 * switches the auto-daub indicator on or off from the data source. When the show/hide helper
 * reports that showing has begun, the view hands its items container to the delegate so the
 * progression items can be filled in. Configure must therefore run before showing begins.
 */
using Belsavel.Core;
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.Game
{

	public class PathfindingCardProgressViewConfig
	{
        public IPathfindingCardProgressViewDataSource dataSource;
        public IPathfindingCardProgressViewDelegate viewDelegate;
	}

	public class PathfindingCardProgressView : MonoBehaviour, IConfigurable<PathfindingCardProgressViewConfig>, IViewEventSubscriber, IViewShowBeginSubscriber
	{
        [SerializeField]
        private GameObject _autoDaubState; 
        [SerializeField]
        private GameObject _progressionItemsContainer;
        [SerializeField]
        private ViewShowHideHelper _viewShowHideHelper;

        private IPathfindingCardProgressViewDelegate _delegate;
        
		private void Awake()
		{
			// Subscribing in Awake and unsubscribing in OnDestroy ties the helper callbacks to
			// this component's lifetime.
			_viewShowHideHelper.Subscribe(this);
		}

		private void OnDestroy()
		{
			_viewShowHideHelper.Unsubscribe(this);
		}

		public void Configure(PathfindingCardProgressViewConfig config)
		{
            _delegate = config.viewDelegate;
            // The indicator object is active exactly when auto-daub is reported on.
            _autoDaubState.SetActive(config.dataSource.IsAutoOn);
        }


        #region IViewEventSubscriber
        public void OnViewShowBegin(GameObject view)
        {
            // Passes the container that the delegate uses as the parent for each progression item
            // view.
            _delegate.PresentProgressionItems(_progressionItemsContainer);
        }
        #endregion
    }
}
