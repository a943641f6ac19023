/*
 * Controls one round card for the hub. It loads the round prefab into a parent container and
 * answers the view's questions by forwarding its Index to the hub's data source. It relays the
 * view's animation-end notices to callbacks given with each animation request. Refresh reads
 * Index, and the Play methods need the view to have finished loading.
 */
using System;
using UnityEngine;
using Belsavel.Core;
using Belsavel.UI;

namespace Belsavel.Game.Tournament
{
	public class TournamentRoundItemViewController : ITournamentRoundItemViewDataSource,
													 ITournamentRoundItemViewDelegate,
													 IViewControllerCollectionElement
	{
		private const string kViewPrefabName = "TournamentRoundView";

		private GameObject _parentContainer;
		private TournamentRoundItemView _tournamentRoundItemView;
		private IPrefabLoadRequest _loadRequest;
		/// <summary>
		/// These default to no-ops so the done handlers can invoke them without a null check.
		/// </summary>
		private System.Action _onRoundCompleteCallback = () => {};
		private System.Action _onRoundUnlockedCallback = () => {};

		private ITournamentRoundItemViewControllerDataSource _dataSource;

		public TournamentRoundItemViewController(GameObject parentContainer, ITournamentRoundItemViewControllerDataSource dataSource)
		{
			_parentContainer = parentContainer;
			_dataSource = dataSource;
		}

		/// <summary>
		/// The 0-based round index, set by the hub's ConfigureViewController. Every data property
		/// below passes it to the hub.
		/// </summary>
		public int Index
		{
			get;
			set;
		}

		#region ITournamentRoundItemViewDataSource
		public string RoundHeaderLabel
		{
			get
			{
				return _dataSource.GetRoundHeaderLabel(Index);
			}
		}

		public TournamentRoundItemView.TournamentRoundAnimationState AnimationState
		{
			get
			{
				return _dataSource.GetAnimationState(Index);
			}
		}

		public string RoundAvailableLabel
		{
			get
			{
				return _dataSource.GetRoundUnlockedLabel(Index);
			}
		}

		public string RoundLockedLabel
		{
			get
			{
				return _dataSource.GetRoundLockedLabel(Index);
			}
		}

		public string Score
		{
			get
			{
				return _dataSource.GetScore(Index);
			}
		}

		public string CardsPlayed
		{
			get
			{
				return _dataSource.GetCardsPlayed(Index);
			}
		}
		#endregion

		#region ITournamentRoundItemViewDelegate
		public void OnRoundCompleteAnimationDone()
		{
			// Runs the pending callback once, then resets to a no-op so a later state exit does
			// not repeat it.
			_onRoundCompleteCallback();
			_onRoundCompleteCallback = () => {};
		}

		public void OnRoundUnlockedAnimationDone()
		{
			_onRoundUnlockedCallback();
			_onRoundUnlockedCallback = () => {};
		}
		#endregion

		#region Methods
		public void Present()
		{
			ShowView();
		}

		public void PlayCompleteAnimation(System.Action onComplete = null)
		{
			// Needs the loaded view, since _tournamentRoundItemView is set only in ShowView's load
			// callback. A null onComplete becomes a no-op.
			_onRoundCompleteCallback = onComplete ?? (() => {});
			_tournamentRoundItemView.SetAnimationState(TournamentRoundItemView.TournamentRoundAnimationState.RoundCompleted);
		}

		public void PlayUnlockedAnimation(System.Action onUnlocked = null)
		{
			_onRoundUnlockedCallback = onUnlocked ?? (() => {});
			_tournamentRoundItemView.SetAnimationState(TournamentRoundItemView.TournamentRoundAnimationState.RoundAvailable);
		}

		public void Refresh()
		{			
			// Reconfigures the view from the current Index and hub state, with this controller as
			// both data source and delegate.
			_tournamentRoundItemView.Configure(new TournamentRoundItemViewConfig(){
				dataSource = this,
				viewDelegate = this
			});
		}

		public void Dismiss()
		{
			// Cancels a load that is still in flight, then returns any loaded view.
			if (_loadRequest != null)
			{
				_loadRequest.Cancel();
				_loadRequest = null;
			}

			if (_tournamentRoundItemView != null)
			{
				// The view goes back to the pool sized by GetObjectPoolCount, which is three
				// rounds, rather than being destroyed outright, under the entry ShowView takes from.
				PrefabLoader.DestroyObject(_tournamentRoundItemView.gameObject, kViewPrefabName, new PrefabObjectPoolingConfig(string.Empty, kViewPrefabName, _dataSource.GetObjectPoolCount()));
				_tournamentRoundItemView = null;
			}
		}

		private void ShowView()
		{
			// The load callback stores the view and configures it at once, so the card shows its
			// labels and state as soon as it exists.
			_loadRequest = PrefabLoader.InstantiateOnObjectWithConfig(_parentContainer, kViewPrefabName, (obj) => {
				_tournamentRoundItemView = obj.GetComponent<TournamentRoundItemView>();
				Refresh();
			}, new PrefabObjectPoolingConfig(string.Empty, kViewPrefabName, 1));
		}
		#endregion
	}
}
