/*
 * Popup view that subscribes to its ViewShowHideHelper for its lifetime so that it hears show
 * events. When showing begins, it asks its configured data to present up to _maxCollectionCount
 * grid cells and passes the animation flag to the animator. Configure must therefore be called
 * before the view is shown. Grid views are exposed by index through bounds-checked accessors.
 */
namespace Belsavel.Game
{
	using System;

	using Core;

	using Belsavel.UI;

	using UnityEngine;

	public class WinPatternCycleView : MonoBehaviour, IConfigurable<IWinPatternCycleViewData>, IViewEventSubscriber, IViewShowBeginSubscriber 
	{
		[SerializeField]
		WinPatternCycleGridView [] _gridViews = null;

		[SerializeField]
		int _maxCollectionCount;

		[SerializeField]
		Animator _animator = null;

		private IWinPatternCycleViewData _data;

		private void Awake()
		{
			this.GetRequiredComponent<ViewShowHideHelper>().Subscribe(this);
		}

		private void OnDestroy()
		{
			this.GetRequiredComponent<ViewShowHideHelper>().Unsubscribe(this);
		}

		public void Configure(IWinPatternCycleViewData data)
		{
			_data = data;
		}

		public void OnViewShowBegin (GameObject view) 
		{
			// _data is only set by Configure, so showing before configuring fails here.
			_data.PresentGridCells(_maxCollectionCount);

			_animator.SetBool("IsAnimated", _data.IsAnimatedPopup);
		}

		public void HandleCloseClicked()
		{
			_data.ClosePressed();
		}

		/// <summary>
		/// Both accessors below rely on this check, so a null array or an out-of-range index yields
		/// null or a no-op instead of an exception.
		/// </summary>
		bool HasGridView(int index)
		{
			if (_gridViews == null)
			{
				return false;
			}

			if (!_gridViews.ContainsIndex(index))
			{
				return false;
			}

			return true;
		}

		public WinPatternCycleGridView GetGridViewAtIndex(int index)
		{
			if (!HasGridView(index))
			{
				return null;
			}

			return _gridViews[index];
		}

		public void SetGridViewAtIndexActive(int index, bool isActive)
		{
			if (!HasGridView(index))
			{
				return;
			}

			// This skips SetActive when the object is already in the requested state.
			if (_gridViews[index].gameObject.activeSelf == isActive)
			{
				return;
			}

			_gridViews[index].gameObject.SetActive(isActive);
		}
	}
}
