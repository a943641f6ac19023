/*
 * Shows the payout dialog for a flash tournament: the grand-prize rewards, the rewards for the top
 * three places with their ordinal labels, and a header naming the bracket. The controller queues
 * itself through a PresentViewRequest. When the reusable dialog loads, it configures the view with
 * itself as both delegate and data source, starts listening for tournament expiry, and shows the
 * dialog. Close, Continue, the Android back button and expiry all lead to Dismiss. The
 * view-dismiss callback then undoes each subscription, marks the grand prize as seen and drops its
 * references.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Events;
using Belsavel.Game.Events;
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.Game.Tournament
{
	/// <summary>
	/// Copies the controller's data into the labels and reward lists once, during Configure; button
	/// handlers forward to the delegate.
	/// </summary>
	public class FlashTournamentPayoutView : MonoBehaviour, IConfigurable<FlashTournamentPayoutViewConfig>
	{
		private IFlashTournamentPayoutViewDelegate _viewDelegate;
		
		[SerializeField] private RewardItemViewList _teamRewardItemList;
		[SerializeField] private FontController[] _ordinalRankLabels;
		[SerializeField] private RewardItemViewList[] _placeRewardItemLists;
		[SerializeField] private FontController _headerLabel;

		public void Configure(FlashTournamentPayoutViewConfig config)
		{
			_viewDelegate = config.viewDelegate;
			var placeRewardItemDataSourceLists = config.viewDataSource.PlaceRewardItemDataSourceLists;
			
			_teamRewardItemList.Configure(config.viewDataSource.TeamRewardItemDataSourceList);

			// Every serialized place list is configured, even when the data source has fewer
			// entries or none; with a null source list each place gets null.
			for (var index = 0; index < _placeRewardItemLists.Length; index++) {
				IList<RewardItemViewDataSource> dataSource = null;
				if (placeRewardItemDataSourceLists != null) {
					dataSource = placeRewardItemDataSourceLists.GetValueOrDefault(index, null);
				}
				_placeRewardItemLists[index].Configure(dataSource);
			}

			// Label count follows the serialized array, so the data source must answer for every
			// index up to _ordinalRankLabels.Length - 1.
			for (var index = 0; index < _ordinalRankLabels.Length; index++) {
				_ordinalRankLabels [index].text = config.viewDataSource.GetOridinalRankText (index);
			}
			
			_headerLabel.text = config.viewDataSource.HeaderText;
		}

		/// <summary>
		/// Continue is handled exactly like Close.
		/// </summary>
		public void OnContinueButtonPressed()
		{
			_viewDelegate.HandleCloseButtonPressed ();
		}

		public void OnCloseButtonPressed()
		{
			_viewDelegate.HandleCloseButtonPressed ();
		}

		public void OnRankButtonPressed (int rank)
		{
			_viewDelegate.HandleRankButtonPressed (rank);
		}
	}

	/// <summary>
	/// Queries for data go through explicit interface members, so they can be reached only through
	/// the data-source interface.
	/// </summary>
	public class FlashTournamentPayoutViewController : IFlashTournamentPayoutViewDataSource, IFlashTournamentPayoutViewDelegate, IEventListener<TournamentExpiredEvent>, IViewEventSubscriber, IViewDismissSubscriber
	{
		private FlashTournamentPayoutView _view;
		private ReusableDialog _reusableDialog;
		private PresentViewRequest _presentViewRequest;
		
		private TournamentId _tournamentId;
		private ITournamentRoomData _roomData;
		private IFlashTournamentManager _tournamentManager;
		
		public FlashTournamentPayoutViewController(ITournamentRoomData roomData, IFlashTournamentManager tournamentManager, TournamentId tournamentId)
		{
			_roomData = roomData;
			_tournamentManager = tournamentManager;
			_tournamentId = tournamentId;
		}
		
		IList<RewardItemViewDataSource> IFlashTournamentPayoutViewDataSource.TeamRewardItemDataSourceList
		{
			get
			{
				// Builds a new list on every read rather than caching one.
				return _roomData.GrandPrizeReward.CreateItemViewDataSourceList();
			}
		}
		
		IList<IList<RewardItemViewDataSource>> IFlashTournamentPayoutViewDataSource.PlaceRewardItemDataSourceLists
		{
			get
			{
				var result = new List<IList<RewardItemViewDataSource>>();
				// Always yields exactly three place lists, whatever the schedule holds.
				for(var i=0; i < 3; i++)
				{
					// Reads the rank from the schedule keys at position i, passing 1 as the
					// fallback, and then fetches that rank's reward.
					var rank = _roomData.RewardSchedule.Keys.GetValueOrDefault(i, 1);
					result.Add(_roomData.RewardForPosition(rank).CreateItemViewDataSourceList());
				}

				return result;
			}
		}
		
		string IFlashTournamentPayoutViewDataSource.HeaderText
		{
			get
			{
				var bracketColor = _tournamentManager.BracketNameInnerShadowColor;
				var bracketName = _tournamentManager.BracketName;
				var prizeForText = AppSharedStrings.FlashTournamentRewardsTitle;
				return string.Format (AppSharedStrings.FlashTournamentRewardsHeaderName, bracketColor, bracketName, prizeForText);
			}
		}
		
		string IFlashTournamentPayoutViewDataSource.GetOridinalRankText (int index)
		{
			// Uses the same key lookup and fallback as PlaceRewardItemDataSourceLists, so labels
			// line up with the place lists index by index.
			var rank = _roomData.RewardSchedule.Keys.GetValueOrDefault(index, 1);
			return rank.GetOrdinalNumber();
		}
		
		void IViewDismissSubscriber.OnViewDismiss(GameObject view)
		{
			// Detaches first, so a later expiry event cannot call Dismiss on a dialog that is
			// already gone.
			DetachFromEvents();
			_presentViewRequest.Remove();
			_reusableDialog.UnsubscribeToViewEvents(this);
			// Marking as seen happens on every dismissal path: close, continue, back button or
			// expiry.
			TournamentManagerFactory.GetManager().MarkTournamentGrandPrizeAsSeen(_tournamentId);
			
			// Once these are cleared, a later Dismiss only cancels the request and hides no
			// dialog.
			_view = null;
			_reusableDialog = null;
		}
		
		void IEventListener<TournamentExpiredEvent>.OnEventReceived(TournamentExpiredEvent tournamentExpiredEvent)
		{
			Dismiss();
		}
		
		public static void Present(FlashTournamentPayoutViewController controller, ViewPresentation mode)
		{
			controller._presentViewRequest = new PresentViewRequest(controller.ShowView, mode);
			controller._presentViewRequest.Push();
		}
		
		private void ShowView()
		{
			// The load request is stored on the present request that ShowView was queued with.
			_presentViewRequest.ViewLoadRequest =
				ViewManagerRegistry.MainViewManager.ReuseOrCreate<ReusableDialog>("FlashTournamentRewardDialog",
				                                                                           HandlePayoutDialogCreated);
		}
		
		private void Dismiss()
		{
			// Both checks allow Dismiss to run before the dialog exists or after it has been torn
			// down.
			if (_presentViewRequest != null) {
				_presentViewRequest.Cancel ();
			}
			
			if (_reusableDialog != null) {
				_reusableDialog.Hide ();
			}
		}
		
		public void HandleCloseButtonPressed()
		{			
			Dismiss();
		}
		
		public void HandleRankButtonPressed (int rank)
		{
			// Opens the rank-rewards dialog immediately on top of this one, without dismissing it.
			FlashTournamentRankRewardsViewController.Present(new FlashTournamentRankRewardsViewController (rank), ViewPresentation.Immediate);
		}
		
		private void HandlePayoutDialogCreated(ReusableDialog reusableDialog)
		{
			_view = reusableDialog.GetComponent<FlashTournamentPayoutView>();
			_view.Configure(new FlashTournamentPayoutViewConfig{viewDelegate = this, viewDataSource = this});
			// The expiry listener is attached only once the dialog exists; the matching detach is
			// in OnViewDismiss.
			AttachToEvents();
			
			_reusableDialog = reusableDialog;
			
			// The Android back button runs the same Dismiss as the close button.
			_reusableDialog.GetOrAddComponent<AndroidBackButtonCallbackBehaviour>().Callback =
				(Dismiss);
			
			_reusableDialog.SubscribeToViewEvents(this);
			_reusableDialog.Show();
		}
		
		public void AttachToEvents()
		{
			EventManager.AttachListener<TournamentExpiredEvent>(this);
		}
		
		public void DetachFromEvents()
		{
			EventManager.DetachListener<TournamentExpiredEvent>(this);
		}
	}
}
