/*
 * Controller for one scratcher cell at position Index. It loads the ScratcherItemView prefab
 * asynchronously under the parent object and forwards reward image and amount lookups to the
 * shared data source by index. It switches the cell's animation when the scratcher resets or
 * completes.
 */
using Belsavel.Core;
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.Game {
	public class ScratcherItemViewController : IScratcherItemViewDataSource, IViewControllerCollectionElement {
		private GameObject _parent;
		private ScratcherItemView _view;
		private IPrefabLoadRequest _loadRequest;

		private IScratcherItemViewControllerDataSource _dataSource;

		public ScratcherItemViewController(GameObject parent, IScratcherItemViewControllerDataSource dataSource) {
			_parent = parent;
			_dataSource = dataSource;
		}

		/// <summary>
		/// Must be set before the view loads, because every lookup and the win check read the data
		/// source at this index.
		/// </summary>
		public int Index { get; set; }

		private int PayoutId {
			get {
				return _dataSource.GetPayoutId(Index);
			}
		}

		public string RewardDisplayImage {
			get { return _dataSource.GetRewardDisplayImage(Index); }
		}

		public string RewardDisplayAmount {
			get { return _dataSource.GetRewardDisplayAmount(Index); }
		}

		public void Present() {
			ShowView();
		}

		/// <summary>
		/// Cancels a pending load, unhooks events, and returns the view to the prefab loader, using
		/// the data source's pool count. Removing handlers that were never added does nothing, so
		/// this also works before the load has finished.
		/// </summary>
		public void Dismiss() {
			if (_loadRequest != null) {
				_loadRequest.Cancel();
			}

			_dataSource.OnScratcherReset -= OnScratcherReset;
			_dataSource.OnScratcherComplete -= OnScratcherComplete;

			if (_view != null) {
				PrefabLoader.DestroyObject(_view.gameObject, "ScratcherItemView", _dataSource.GetObjectPoolCount());
				_view = null;
			}
		}

		public void Refresh() {
			if (_view != null) {
				_view.Refresh();
			}
		}

		private void ShowView() {
			// The view is configured and events are hooked only inside the load callback, so the
			// handlers never run while _view is null.
			_loadRequest = PrefabLoader.InstantiateOnObject(_parent, "ScratcherItemView", view => {
				_view = view.GetComponent<ScratcherItemView>();
				_view.Configure(this);
				Refresh();

				_dataSource.OnScratcherReset += OnScratcherReset;
				_dataSource.OnScratcherComplete += OnScratcherComplete;
			});
		}

		private void OnScratcherReset() {
			_view.SetAnimationState(ScratcherItemView.AnimationState.Default);
		}

		/// <summary>
		/// The cell shows as won only when its payout id equals the winning id; every other cell
		/// plays the loser animation.
		/// </summary>
		private void OnScratcherComplete(int winningPayoutId) {
			bool isWin = PayoutId == winningPayoutId;
			ScratcherItemView.AnimationState animationState = isWin ? ScratcherItemView.AnimationState.Rewarded : ScratcherItemView.AnimationState.Loser;

			_view.SetAnimationState(animationState);
		}
	}
}
