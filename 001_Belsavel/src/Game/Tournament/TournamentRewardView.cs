/*
 * Shows the collect dialog for a regular tournament: the player's rank and the rewards earned. The
 * controller builds the reward view data in its constructor, with upscaled tournament icons. It
 * then queues ShowView with the presentation manager, reuses or creates the dialog, and configures
 * the view with itself as delegate and data source. Collect claims the rewards by tournament id,
 * plays the claim sound and hides the dialog. The dismiss callback removes the queued entry and
 * unsubscribes.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.Game.Tournament
{
	/// <summary>
	/// Copies rank text and rewards into the view; Collect forwards to the delegate.
	/// </summary>
	public class TournamentRewardView : MonoBehaviour, IConfigurable<TournamentRewardConfig>
	{
		private ITournamentRewardViewDelegate _viewDelegate;
		
		[SerializeField] private FontController _rankLabel;
		[SerializeField] private RewardItemViewList _rewardViews;

		public void Configure(TournamentRewardConfig data)
		{
			_viewDelegate = data.viewDelegate;
			
			_rankLabel.text = data.viewDataSource.RankString;
			_rewardViews.Configure(data.viewDataSource.TournamentRewards);
		}
		
		public void OnCollectPressed()
		{
			_viewDelegate.CollectRewards();
		}
	}
	
	public class TournamentRewardViewController : ITournamentRewardViewDataSource, ITournamentRewardViewDelegate, IViewEventSubscriber, IViewDismissSubscriber
	{
		private const string kClaimTournamentRewardsSoundFile = "claimTournamentRewards";

		private ReusableDialog _view;
		private int _tournamentId;
		private int _rank;
		private List<RewardItemViewDataSource> _rewards;
		private string _voicePrefix;
		
		public TournamentRewardViewController(IUserTournamentRewardData tournamentRewardData, string voicePrefix)
		{
			_voicePrefix = voicePrefix;
			
			_tournamentId = tournamentRewardData.TournamentId;
			_rank = tournamentRewardData.Rank;
			var rewards = tournamentRewardData.GetRewardsForDisplay();
			_rewards = Tournament.TournamentRewardListExtensions.CreateItemViewDataSourceList(rewards);
			
			// Swap out normal size tournament icon for upscaled versions
			Tournament.TournamentRewardListExtensions.SwapToUpscaledTournamentIcons(_rewards);
		}

		public static void Present(TournamentRewardViewController controller, ViewPresentation type)
		{			
			Singleton<ViewPresentationManager>.Instance.Push(controller.ShowView, type);
		}
		
		private void ShowView()
		{
			ViewManagerRegistry.MainViewManager.ReuseOrCreate<ReusableDialog>(
				"TournamentRewardDialog",
				(dialog) =>
				{
					_view = dialog;
				
					var view = _view.GetComponent<TournamentRewardView>();
					view.Configure(new TournamentRewardConfig{viewDelegate = this, viewDataSource = this});

					// The back button does nothing on Android, so Collect is the only way to close
					// the dialog.
					_view.GetOrAddComponent<AndroidBackNoOpBehavior>();
					_view.SubscribeToViewEvents(this);
					_view.Show();
				});
		}

		public string RankString
		{
			get
			{
				// Plain number rather than an ordinal, for example rank 2 shows "2".
				return _rank.ToString();
			}
		}

		public IList<RewardItemViewDataSource> TournamentRewards
		{
			get
			{
				return _rewards;
			}
		}
		
		public void CollectRewards()
		{
			// Regular tournaments are identified by tournament id, with null for the bracket part.
			var tournamentId = new TournamentId(_tournamentId, null);
			TournamentManagerFactory.GetManager().CollectTournamentRewards(tournamentId);
			
			Singleton<Audio.AudioController>.Instance.PlaySFX(Bingo.SoundDefinitionList.Instance.MapKeyToFile(kClaimTournamentRewardsSoundFile, _voicePrefix), 1, 0);

			if(_view != null)
			{
				_view.Hide();
			}
		}
		
		public void OnViewDismiss(GameObject view)
		{	
			// Removes the queued ShowView entry once the dialog has closed.
			Singleton<ViewPresentationManager>.Instance.Remove(ShowView);
			_view.UnsubscribeToViewEvents(this);
		}
	}
}
