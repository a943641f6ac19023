/*
 * Shows the payout table for the first three places of a tournament. The controller reads each
 * place's rewards from the schedule, using an empty list when none are found. It converts them to
 * view data, then queues a dialog that hands the three lists to the view.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.Game
{
	public class TournamentPayoutView : MonoBehaviour, IConfigurable<IList<IList<RewardItemViewDataSource>>>
	{
		[SerializeField] private RewardItemViewList[] _placePayoutRewards;
		
		public void Configure(IList<IList<RewardItemViewDataSource>> placePayoutRewardData)
		{
			for(var i = 0; i < _placePayoutRewards.Length; ++i)
			{
				// Serialized slots beyond the data's count are skipped and keep their previous
				// contents.
				if(i >= placePayoutRewardData.Count) continue;
				_placePayoutRewards[i].Configure(placePayoutRewardData[i]);
			}
		}
	}

	public class TournamentPayoutViewController : IViewEventSubscriber, IViewDismissSubscriber
	{
		private IList<IList<RewardItemViewDataSource>> _placePayoutRewardData;

		public TournamentPayoutViewController(Schedule<int, List<Belsavel.Rewards.IReward>> rewardSchedule)
		{
			_placePayoutRewardData = new List<IList<RewardItemViewDataSource>>(3);
			// Places run 1 to 3, so the view always receives three entries, some of which may be
			// empty.
			for(int placeNumber = 1; placeNumber <= 3; ++placeNumber)
			{
				var rewards = rewardSchedule.GetCurrentValue(placeNumber, null);
				if(rewards == null) rewards = new List<Belsavel.Rewards.IReward>();
				var dataSource = Tournament.TournamentRewardListExtensions.CreateItemViewDataSourceList(rewards);
				_placePayoutRewardData.Add(dataSource);
			}
		}
		
		public static void Present(TournamentPayoutViewController controller, ViewPresentation type)
		{
			Singleton<ViewPresentationManager>.Instance.Push(controller.ShowView, type);
		}
		
		private void ShowView()
		{
			ViewManagerRegistry.MainViewManager.Create<Dialog>(
				"TournamentPayoutDialog",
				(dialog) =>
				{
					var view = dialog.GetComponent<TournamentPayoutView>();
					view.Configure(_placePayoutRewardData);

					// Here the Android back button hides the dialog, unlike the reward dialogs.
					dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
					
					dialog.SubscribeToViewEvents(this);
					dialog.Show();
				});
		}
		
		public void OnViewDismiss(GameObject view)
		{
			Singleton<ViewPresentationManager>.Instance.Remove(ShowView);
			// No field holds the dialog, so it is looked up on the dismissed view itself.
			view.GetComponent<Dialog>().UnsubscribeToViewEvents(this);
		}
	}
}
