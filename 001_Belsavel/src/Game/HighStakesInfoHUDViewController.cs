/*
 * Shows a HUD panel listing the room's high stakes reward tiers, one item per energy bet
 * multiplier threshold. Present asks a named view manager for a reusable view. When the view
 * arrives, the controller caches it, seeds the bet per card from the ticket balance, subscribes to
 * bet change and view events, and shows it. Showing refreshes the items, and each bet change
 * stores the new bet and refreshes again. Dismissal unsubscribes, clears the items and drops the
 * view references.
 */
using System;
using Belsavel.UI;
using Belsavel.Core;
using Belsavel.Events;
using Belsavel.Currency;
using UnityEngine;

namespace Belsavel.Game
{
	/// <summary>
	/// Inspector settings of the prefab: the parent for item views and the pool size, 5 unless
	/// overridden.
	/// </summary>
	public class HighStakesInfoHUDView : MonoBehaviour
	{
		[SerializeField]
		private GameObject _itemViewContainer;
		
		[SerializeField]
		private int _itemViewCount = 5;
		
		public GameObject ItemContainer
		{
			get
			{
				return _itemViewContainer;
			}
		}
		
		public int ItemViewCount
		{
			get
			{
				return _itemViewCount;
			}
		}
	}

	public class HighStakesInfoHUDViewController : IHUDSubviewPresenter, IHighStakesInfoItemViewControllerDataSource, IEventListener<EnergyBetPerCardChangedEvent>, IViewControllerCollectionDelegate<HighStakesInfoItemViewController>, IViewEventSubscriber, IViewShowBeginSubscriber, IViewDismissSubscriber
	{
		IRoom _room;
		ReusableView _reusableView;
		HighStakesInfoHUDView _view;
		ViewLoadRequest _loadRequest;
		ViewControllerCollection<HighStakesInfoItemViewController> _viewControllerCollection;
		int _energyBetPerCard;
		
		public HighStakesInfoHUDViewController(IRoom room)
		{
			_room = room;
			_viewControllerCollection = new ViewControllerCollection<HighStakesInfoItemViewController>(this);
		}
		
		#region IObjectPoolConfigurationInformation implementation
		
		public int ObjectPoolLimit
		{
			get
			{
				return PoolCount;
			}
		}
		
		/// <summary>
		/// Zero until the reusable view has loaded, because the count is read from the view.
		/// ObjectPoolLimit returns the same value.
		/// </summary>
		public int PoolCount
		{
			get
			{
				return _view != null ? _view.ItemViewCount : 0;
			}
		}
		
		#endregion
		
		#region IHUDSubviewPresenter
		
		public void Present()
		{
			ShowView();
		}
		
		private void ShowView()
		{
			// The callback runs once the view is found or created, and Dismiss cancels it if it is
			// still pending.
			_loadRequest = ViewManagerRegistry.NamedViewManager("HighRollerWinningCardsInfoContainer").FindReuseOrCreate<ReusableView>("HighRollerWinningCardsInfoView", delegate(ReusableView reusableView) {
				
				_reusableView = reusableView;
				_view = reusableView.GetComponent<HighStakesInfoHUDView>();
				
				long ticketBalance = CurrencyManagerFactory.GetCurrencyManager().GetUserCurrency(GameContextModel<AppConstantsMessage, AppConstants>.Instance.TicketsCurrencyId).Amount;
				
				// Intialize this only once when the view is created.
				_energyBetPerCard = _room.GetEnergyBetPerCardStartingValue(ticketBalance);
				
				AttachToEvents(); // attach now becuse the view collection is tied to this event.
				_reusableView.SubscribeToViewEvents(this);
				_reusableView.Show();
				
			});
		}
		
		public void Dismiss()
		{
			if(_loadRequest != null)
			{
				_loadRequest.Cancel();
				_loadRequest = null;
			}
			
			if(_reusableView != null)
			{
				_reusableView.Hide();
			}
		}
		
		#endregion
		
		#region IViewEventSubscriber
		
		public void OnViewShowBegin(GameObject view)
		{
			// We refresh it
			_viewControllerCollection.Refresh();
		}
		
		/// <summary>
		/// Undoes what the load callback set up, so the next Present starts from a fresh view and a
		/// newly seeded bet.
		/// </summary>
		public void OnViewDismiss(GameObject view)
		{
			DetachFromEvents();
			_viewControllerCollection.Clear();
			
			_reusableView.UnsubscribeToViewEvents(this);
			_reusableView = null;
			_view = null;
		}
		
		#endregion
		
		#region IViewControllerCollectionDelegate
		
		public HighStakesInfoItemViewController MakeViewController(int index)
		{
			var viewController = new HighStakesInfoItemViewController(_view.ItemContainer, this);
			ConfigureViewController(viewController, index);
			return viewController;
		}
		
		public void ConfigureViewController(HighStakesInfoItemViewController viewController, int index)
		{
			viewController.Index = index;
		}
		
		#endregion
		
		#region IHighStakesInfoItemViewControllerDataSource
		
		/// <summary>
		/// Only the last threshold index is the mega bingo tier; with 4 thresholds that is index 3.
		/// </summary>
		public bool IsMegaBingo(int index)
		{
			var maximumEnergyBetMultiplierIndex = _room.EnergyBetMultipliersThresholdsCount - 1;
			return index == maximumEnergyBetMultiplierIndex;
		}
		
		public string GetRewardText(int index)
		{
			var winsNeeded = _room.GetEnergyBetMultipliersThresholdAtIndex(index);
			return _room.GetEnergyRewardForCardCount(winsNeeded, _energyBetPerCard).ToString("n0");
		}
		
		/// <summary>
		/// Each tier spans from its own threshold to one below the next tier's. With thresholds 1,
		/// 3, 6: index 0 formats the range text with 1 and 2, and index 1 with 3 and 5. Index 2 has
		/// no next tier, so it uses the single text with 6.
		/// </summary>
		public string GetWinsNeededText(int index)
		{
			var upperWinsNeededRange = _room.GetEnergyBetMultipliersThresholdAtIndex(index);
			var lowerWinsNeededRange = upperWinsNeededRange;
			
			// The lower win threshold should be the previous range index - 1.
			var nextIndex = index + 1;
			if(nextIndex < _room.EnergyBetMultipliersThresholdsCount)
			{
				lowerWinsNeededRange = _room.GetEnergyBetMultipliersThresholdAtIndex(nextIndex) - 1;
			}
			
			// Create the live if the number on the left and right don't match
			if(upperWinsNeededRange != lowerWinsNeededRange)
			{
				return string.Format(AppSharedStrings.HighStakesInfoWinsRangeText, upperWinsNeededRange, lowerWinsNeededRange);
			}
			else
			{
				return string.Format(AppSharedStrings.HighStakesInfoWinsText, upperWinsNeededRange);
			}
		}
		
		#endregion
		
		#region IEventListener implementation
		
		public void AttachToEvents()
		{
			EventManager.AttachListener<EnergyBetPerCardChangedEvent>(this);
		}
		
		public void DetachFromEvents()
		{
			EventManager.DetachListener<EnergyBetPerCardChangedEvent>(this);
		}
		
		/// <summary>
		/// Replaces the seeded bet and refreshes every item, so the reward texts follow the
		/// player's current bet.
		/// </summary>
		public void OnEventReceived(EnergyBetPerCardChangedEvent energyBetChangedEvent)
		{
			_energyBetPerCard = energyBetChangedEvent.SelectedEnergyBetPerCard;
			_viewControllerCollection.Refresh();
		}
		
		#endregion
	}
}
