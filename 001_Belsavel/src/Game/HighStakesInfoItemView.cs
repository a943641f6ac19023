/*
 * Item view and controller for one high stakes reward tier. The controller loads the standard or
 * mega bingo prefab under the parent container and configures the view with itself. On each
 * Refresh, the view pulls the reward and wins-needed texts back through the controller. Dismiss
 * cancels a pending load, or returns the loaded instance to the prefab loader under the prefab
 * name.
 */
using System;
using Belsavel.UI;
using Belsavel.Core;
using UnityEngine;

namespace Belsavel.Game
{
	public class HighStakesInfoItemView : MonoBehaviour, IConfigurable<IHighStakesInfoItemViewDataSource>
	{
		[SerializeField]
		private FontController _rewardLabel;
		
		[SerializeField]
		private FontController _cardCountLabel;

		private IHighStakesInfoItemViewDataSource _dataSource;

		public void Configure(IHighStakesInfoItemViewDataSource dataSource)
		{
			_dataSource = dataSource;
		}

		public void Refresh()
		{
			_rewardLabel.text = _dataSource.RewardText;
			_cardCountLabel.text = _dataSource.CardCountText;
		}
	}
	
	public class HighStakesInfoItemViewController : IHighStakesInfoItemViewDataSource, IViewControllerCollectionElement
	{
		const string kStandardPrefabName = "HighStakesInfoItemView";
		const string kMegaBingoPrefabName = "HighStakesInfoMegaBingoItemView";
		
		HighStakesInfoItemView _view;
		GameObject _parentContainer;
		IHighStakesInfoItemViewControllerDataSource _dataSource;
		IPrefabLoadRequest _loadRequest;

		public HighStakesInfoItemViewController(GameObject parentContainer, IHighStakesInfoItemViewControllerDataSource dataSource)
		{
			_parentContainer = parentContainer;
			_dataSource = dataSource;
		}

		public int Index
		{
			get;
			set;
		}

		public string CardCountText
		{
			get
			{
				return _dataSource.GetWinsNeededText(Index);
			}
		}

		public string RewardText
		{
			get
			{
				return _dataSource.GetRewardText(Index);
			}
		}

		/// <summary>
		/// Recomputed from Index on each read. Index should stay the same between ShowView and
		/// Dismiss, so the object is released under the name it was loaded with.
		/// </summary>
		private string PrefabName
		{
			get
			{
				return _dataSource.IsMegaBingo(Index) ? kMegaBingoPrefabName : kStandardPrefabName;
			}
		}

		public void Present()
		{
			ShowView();
		}

		public void Dismiss()
		{
			if(_loadRequest != null)
			{
				_loadRequest.Cancel();
				_loadRequest = null;
			}

			if(_view != null)
			{
				PrefabLoader.DestroyObject(_view.gameObject, PrefabName, _dataSource.ObjectPoolLimit);
				_view = null;
			}

		}

		/// <summary>
		/// Does nothing until the prefab has loaded; the load callback refreshes once on its own.
		/// </summary>
		public void Refresh()
		{
			if(_view != null)
			{
				_view.Refresh();
			}
		}

		void ShowView()
		{
			_loadRequest = PrefabLoader.InstantiateOnObject(_parentContainer, PrefabName, delegate(GameObject view) {
				_view = view.GetComponent<HighStakesInfoItemView>();
				_view.Configure(this);

				Refresh();
			});
		}
	}
}
