/*
 * Shows the collect dialog for a finished flash tournament: bracket name, ordinal rank,
 * description, team rewards, and individual rewards laid out for a winning or losing team. The
 * controller builds all display data in its constructor, including upscaled tournament icons. It
 * queues ShowView with the presentation manager, creates the dialog and configures the view with
 * itself as both delegate and data source. Pressing Collect claims the rewards by bracket id,
 * plays a sound and hides the dialog. The dismiss callback then removes the queued entry and
 * unsubscribes.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.Game.Tournament
{
	/// <summary>
	/// _isWinningTeam is set in Configure and read when the show animation begins, so Configure has
	/// to run before Show.
	/// </summary>
	public class FlashTournamentRewardView : MonoBehaviour, IConfigurable<FlashTournamentRewardConfig>, IViewEventSubscriber, IViewShowBeginSubscriber
	{
		private const string kTeamWinBool = "IsWinningTeam";

		private IFlashTournamentRewardViewDelegate _viewDelegate;
		
		[SerializeField] private FontController _titleLabel;
		[SerializeField] private FontController _rankLabel;
		[SerializeField] private FontController _descriptionLabel;
		[SerializeField] private RewardItemViewList _teamRewardViews;
		[SerializeField] private RewardItemViewList _individualWinRewardViews;
		[SerializeField] private RewardItemViewList _individualLoseRewardViews;
		[SerializeField] private Animator _animator;
		
		[SerializeField] private ViewShowHideHelper _showHideHelper;
		private bool _isWinningTeam;
		
		/// <summary>
		/// Subscribing here is what makes OnViewShowBegin fire.
		/// </summary>
		void Awake()
		{
			_showHideHelper.Subscribe(this);
		}

		void OnDestroy()
		{
			_showHideHelper.Unsubscribe(this);
		}

		public void Configure(FlashTournamentRewardConfig data)
		{
			_viewDelegate = data.viewDelegate;

			_titleLabel.text = data.viewDataSource.BracketName;
			_rankLabel.text = data.viewDataSource.RankString;
			_descriptionLabel.text = data.viewDataSource.RewardDescription;
			_teamRewardViews.Configure(data.viewDataSource.TeamRewards);
			
			_isWinningTeam = data.viewDataSource.IsWinningTeam;
			
			// Only one of the two individual lists is configured; the other keeps whatever it held
			// before.
			if(_isWinningTeam)
			{
				_individualWinRewardViews.Configure(data.viewDataSource.IndividualRewards);
			} else {
				_individualLoseRewardViews.Configure(data.viewDataSource.IndividualRewards);
			}
		}
		
		public void OnViewShowBegin(GameObject view)
		{
			// Sets the animator's team-win flag from the value stored in Configure.
			_animator.SetBool(kTeamWinBool, _isWinningTeam);
			_animator.LateInitialize();
		}
		
		public void OnCollectPressed()
		{
			_viewDelegate.CollectRewards();
		}
	}
	
	public class FlashTournamentRewardViewController : IFlashTournamentRewardViewDataSource, IFlashTournamentRewardViewDelegate, IViewEventSubscriber, IViewDismissSubscriber
	{
		/// <summary>
		/// Key passed with _voicePrefix to the sound definition list to pick the claim sound file.
		/// </summary>
		private const string kClaimTournamentRewardsSoundFile = "claimTournamentRewards";
		
		private Dialog _view;
		private int _bracketId;
		private int _rank;
		private bool _isWinningTeam;
		
		private string _bracketName;
		private string _rewardDescription;
		private List<RewardItemViewDataSource> _teamRewards;
		private List<RewardItemViewDataSource> _individualRewards;
		private string _voicePrefix;
		
		public FlashTournamentRewardViewController(IUserFlashTournamentRewardData tournamentRewardData, string voicePrefix)
		{
			_voicePrefix = voicePrefix;
			
			_bracketId = tournamentRewardData.BracketId;
			_rank = tournamentRewardData.Rank;
			_rewardDescription = tournamentRewardData.RewardDescription;
			_isWinningTeam = tournamentRewardData.IsWinningTeam;
			
			// Formats the header from the tournament's name color and name.
			_bracketName = string.Format(AppSharedStrings.FlashTournamentHeaderName, tournamentRewardData.TournamentNameColor, tournamentRewardData.TournamentName);
			
			var teamRewards = tournamentRewardData.GetTeamRewardsForDisplay();
			// Team and individual rewards are each converted to view data once, here, and the
			// getters below hand out these same lists.
			_teamRewards = Tournament.TournamentRewardListExtensions.CreateItemViewDataSourceList(teamRewards);
			
			var individualRewards = tournamentRewardData.GetIndividualRewardsForDisplay();
			_individualRewards = Tournament.TournamentRewardListExtensions.CreateItemViewDataSourceList(individualRewards);
			
			// Swap out normal size tournament icon for upscaled versions
			Tournament.TournamentRewardListExtensions.SwapToUpscaledTournamentIcons(_teamRewards);
			Tournament.TournamentRewardListExtensions.SwapToUpscaledTournamentIcons(_individualRewards);
		}

		public static void Present(FlashTournamentRewardViewController controller, ViewPresentation type)
		{			
			Singleton<ViewPresentationManager>.Instance.Push(controller.ShowView, type);
		}
		
		/// <summary>
		/// Dialog is created each time the queued entry runs; _view is kept so CollectRewards can
		/// hide it.
		/// </summary>
		private void ShowView()
		{
			ViewManagerRegistry.MainViewManager.Create<Dialog>(
				"FlashTournamentCollectRewardDialog",
				(dialog) =>
				{
					_view = dialog;
				
					var view = _view.GetComponent<FlashTournamentRewardView>();
					view.Configure(new FlashTournamentRewardConfig{viewDelegate = this, viewDataSource = this});

					// The back button does nothing on Android, so the Collect button is the only
					// way out of this dialog.
					_view.GetOrAddComponent<AndroidBackNoOpBehavior>();
					_view.SubscribeToViewEvents(this);
					_view.Show();
				});
		}

		public string BracketName
		{
			get
			{
				return _bracketName;
			}
		}

		public string RankString
		{
			get
			{
				return _rank.GetOrdinalNumber();
			}
		}

		public string RewardDescription
		{
			get
			{
				return _rewardDescription;
			}
		}
		
		public bool IsWinningTeam
		{
			get
			{
				return _isWinningTeam;
			}
		}
		
		public IList<RewardItemViewDataSource> TeamRewards
		{
			get
			{
				return _teamRewards;
			}
		}

		public IList<RewardItemViewDataSource> IndividualRewards
		{
			get
			{
				return _individualRewards;
			}
		}
		
		public void CollectRewards()
		{
			// Flash tournaments are identified here only by bracket id, with null for the other
			// part.
			var tournamentId = new TournamentId(null, _bracketId);
			TournamentManagerFactory.GetManager().CollectTournamentRewards(tournamentId);
			
			Singleton<Audio.AudioController>.Instance.PlaySFX(Bingo.SoundDefinitionList.Instance.MapKeyToFile(kClaimTournamentRewardsSoundFile, _voicePrefix), 1, 0);

			// _view is null if Collect is somehow reached before the dialog callback has run.
			if(_view != null)
			{
				_view.Hide();
			}
		}
		
		public void OnViewDismiss(GameObject view)
		{	
			// Removes the queued ShowView entry, so the presentation manager can move on.
			Singleton<ViewPresentationManager>.Instance.Remove(ShowView);
			_view.UnsubscribeToViewEvents(this);
		}
	}
}
