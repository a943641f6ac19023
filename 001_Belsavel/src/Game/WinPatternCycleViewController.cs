/*
 * This controller finds or creates the popup through a named view manager, configures the popup's
 * view with itself, and supplies grid data to the per-grid controllers. Configure sets the close
 * callback and the animation flag and is expected before Present. When showing begins, the view
 * calls PresentGridCells, which activates the first PoolCount grid views and refreshes the
 * collection; the collection builds each controller through MakeViewController. Dismissal clears
 * those controllers, unsubscribes from the popup and drops the close callback.
 */
namespace Belsavel.Game
{
	using System;

	using Core;

	using Belsavel.UI;

	using UnityEngine;

	public class WinPatternCycleViewControllerConfig
	{
		public Action OnCloseAction;
		public bool IsAnimated;
	}


	public class WinPatternCycleViewController  : IWinPatternCycleGridDataSource, IWinPatternCycleViewData, IConfigurable<WinPatternCycleViewControllerConfig>, IHUDSubviewPresenter, IViewControllerCollectionDelegate<WinPatternCycleGridViewController>, IViewEventSubscriber, IViewDismissSubscriber
	{
		event Action _listenerOnClose = delegate {};

		public bool IsAnimatedPopup { get; private set; }

		private ReusableView _reusableView;
		private WinPatternCycleView _view;

		ViewControllerCollection <WinPatternCycleGridViewController> _gridViewControllerCollection;

		int _maxCollectionCount;

		IWinPatternCycleViewControllerDataSource _dataSource;

		public WinPatternCycleViewController (IWinPatternCycleViewControllerDataSource dataSource)
		{
			_dataSource = dataSource;
			_gridViewControllerCollection = new ViewControllerCollection<WinPatternCycleGridViewController>(this);
		}


		public void Present()
		{
			ShowView();
		}

		void ShowView()
		{
			ViewManagerRegistry.NamedViewManager(_dataSource.WinPatternContainerName).FindReuseOrCreate<ReusableView>(_dataSource.ViewPrefabName,
				delegate (ReusableView popup) {
					_reusableView = popup;

					_view = popup.GetComponent <WinPatternCycleView>();
					// The view is configured and events are subscribed before Show, so the view
					// has its data when showing begins.
					_view.Configure (this);

					popup.SubscribeToViewEvents (this);
					popup.Show();
				});
		}


		public void Dismiss()
		{
			if (_reusableView != null) 
			{
				_reusableView.Hide();
			}
		}

		public void Configure(WinPatternCycleViewControllerConfig data)
		{
			// A null action is replaced with a no-op, so ClosePressed can always invoke the
			// listener.
			_listenerOnClose = data.OnCloseAction ?? delegate {};
			IsAnimatedPopup = data.IsAnimated;
		}

		public int WinPatternMask(int gridIndex, int winPatternIdIndex)
		{
			// winPatternIdIndex indexes the group's id array, so an out-of-range value throws.
			var winPatternId = _dataSource.WinPatternForGroup(gridIndex)[winPatternIdIndex];
			var tileIndices = _dataSource.TileIndicesForWinPatternId(winPatternId);

			var mask = 0;

			for (var i = 0; i < tileIndices.Length; i++)
			{
				// Each tile index is folded into the mask through SetBit, so duplicate indices do
				// not change the result.
				mask = BitManipulationUtils.SetBit(mask, tileIndices[i]);
			}

			return mask;
		}
			

		public void PresentGridCells(int maxCollectionCount)
		{
			_maxCollectionCount = maxCollectionCount;

			var poolCount = PoolCount;

			for (var i = 0; i < _maxCollectionCount; i++)
			{
				var shouldShowView = i < poolCount;
				// For example, with PoolCount 3 and a maximum of 5, grid views 0–2 are activated
				// and grid views 3–4 are deactivated.
				_view.SetGridViewAtIndexActive(i, shouldShowView);
			}

			_gridViewControllerCollection.Refresh();
		}

		public void ClosePressed()
		{
			_listenerOnClose();
		}

		public void OnViewDismiss(GameObject view)
		{
			_gridViewControllerCollection.Clear();

			if (_reusableView != null) 
			{
				_reusableView.UnsubscribeToViewEvents(this);
				_reusableView = null;
			}

			// The listener is reset so a later ClosePressed cannot call back into a dismissed
			// owner.
			_listenerOnClose = () => {};
		}

		public WinPatternCycleGridViewController MakeViewController(int index)
		{
			var view = _view.GetGridViewAtIndex(index);

			var cycleGridViewController = new WinPatternCycleGridViewController(view, index);

			ConfigureViewController(cycleGridViewController, index);

			return cycleGridViewController;
		}

		public void ConfigureViewController(WinPatternCycleGridViewController viewController, int index)
		{
			// Each grid controller gets this controller as its data source and its group's id
			// count as the limit.
			viewController.ConfigDelegate = new WinPatternConfig
			{
				dataSource = this,
				maxWinPatternIdCount = _dataSource.WinPatternForGroup(index).Length
			};
		}

		public int PoolCount
		{
			get
			{
				// Before PresentGridCells runs, _maxCollectionCount is 0, so the pool count is 0.
				if (_maxCollectionCount <= 0)
				{
					return 0;
				}
				return Mathf.Min(_dataSource.WinPatternGroupCount, _maxCollectionCount);
			}
		}

	}
}
