using Belsavel.Core;
using UnityEngine;

namespace Belsavel.UI
{
	/// <summary>
	/// Tabs over pages: page i and the selected marker of tab i show only while i is the data
	/// source's active index; a refresh shows the active page through its ViewShowHideHelper, so
	/// the page's view hears its show. Tab buttons call OnTabPressed with their index, which asks
	/// the delegate to switch and then shows the result.
	/// </summary>
	public class TabNavigatedView : MonoBehaviour
	{
		[SerializeField] private GameObject[] _pages = new GameObject[0];
		[SerializeField, Belsavel.Core.Optional] private GameObject[] _selectedTabMarkers = new GameObject[0];

		private ITabNavigatedViewDelegate _delegate;
		private ITabNavigatedViewDataSource _dataSource;

		public void Configure(TabNavigatedViewConfig config)
		{
			_delegate = config.viewDelegate;
			_dataSource = config.viewDataSource;
		}

		public void Refresh()
		{
			int activeIndex = _dataSource == null ? -1 : _dataSource.ActiveIndex;
			SetActiveAt(_pages, activeIndex);
			SetActiveAt(_selectedTabMarkers, activeIndex);
			if (activeIndex >= 0 && activeIndex < _pages.Length && _pages[activeIndex] != null)
			{
				_pages[activeIndex].GetOrAddComponent<ViewShowHideHelper>().DoShowView();
			}
		}

		/// <summary>
		/// The handler of the tab button at the given index.
		/// </summary>
		public void OnTabPressed(int index)
		{
			if (_delegate == null)
			{
				return;
			}
			_delegate.SetActiveIndex(index);
			Refresh();
		}

		private static void SetActiveAt(GameObject[] objects, int activeIndex)
		{
			if (objects == null)
			{
				return;
			}
			for (int i = 0; i < objects.Length; i++)
			{
				if (objects[i] != null)
				{
					objects[i].SetActive(i == activeIndex);
				}
			}
		}
	}
}
