/*
 * Shows the flash tournament hub score bar: the user's rank, both team scores, a reward sprite
 * picked by rank, the user's avatar and a winning animation. The controller's ShowView finds or
 * creates the reusable view by prefab name. It configures the view with the controller as both
 * data source and delegate, subscribes to its events and shows it. Each value is read live from
 * the leaderboard manager for the controller's bracket id whenever the view refreshes. On dismiss
 * the controller stops the avatar download and releases the reusable view.
 */
using Belsavel.Core;
using Belsavel.Social;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game.Tournament
{
	/// <summary>
	/// Display side: fills labels and images from the data source and passes avatar and button work
	/// to the delegate. Refresh does nothing until Configure has set both.
	/// </summary>
	public class FlashTournamentHubScoreBarView : MonoBehaviour, IConfigurable<FlashTournamentHubScoreBarViewConfig>, IViewEventSubscriber, IViewShowBeginSubscriber
	{
		/// <summary>
		/// Trigger names fired by OnViewShowBegin: the left one when the user's team is winning,
		/// the right one otherwise.
		/// </summary>
		private const string kAnimationLeftWinningName = "leftWinning"; 
		private const string kAnimationRightWinningName = "rightWinning";
		
		[SerializeField] private Animator _animator;
		[SerializeField] private ViewShowHideHelper _viewShowHideHelper;
		
		[SerializeField] private FontController _userTeamScoreLabel;
		[SerializeField] private FontController _otherTeamScoreLabel;
		[SerializeField] private FontController _rankLabel;
		
		[SerializeField] private Image _avatarImage;
		[SerializeField] private Image _rewardImage;
		/// <summary>
		/// Indexed by rank minus one. Refresh clamps the index, so ranks past the end of the array
		/// reuse the last sprite.
		/// </summary>
		[SerializeField, Header("Data")] private Sprite[] _rewardSprites;
		[SerializeField] private string _defaultTournamentAvatarImageName;
		
		private IFlashTournamentHubScoreBarViewDataSource _dataSource;
		private IFlashTournamentHubScoreBarViewDelegate _delegate;
		
		/// <summary>
		/// Registers with the show/hide helper so OnViewShowBegin gets called; OnDestroy removes
		/// that registration.
		/// </summary>
		void Awake()
		{
			_viewShowHideHelper.Subscribe(this);
		}
		
		void OnDestroy()
		{
			_viewShowHideHelper.Unsubscribe(this);
		}

		public void Configure(FlashTournamentHubScoreBarViewConfig config)
		{
			_dataSource = config.dataSource;
			_delegate = config.viewDelegate;
			
			Refresh();
		}
		
		public void Refresh()
		{
			if(_dataSource == null || _delegate == null) return;
			
			_rankLabel.text = _dataSource.UserRankText;
			_userTeamScoreLabel.text = _dataSource.UserTeamScoreText;
			_otherTeamScoreLabel.text = _dataSource.OtherTeamScoreText;
			
			// Clamping this for testing purposes, since there are a different number of brackets with reward in different apps
			var index = Mathf.Clamp(_dataSource.UserRank-1, 0, _rewardSprites.Length-1);
			// Example with three sprites: rank 1 gives index 0, rank 5 gives 4 clamped to 2, and
			// rank 0 gives -1 clamped to 0.
			_rewardImage.sprite = _rewardSprites.GetValueOrDefault(index, null);
			
			// The controller answers this call by starting an avatar download into the image.
			_delegate.ConfigureAvatarImage(_avatarImage, _defaultTournamentAvatarImageName);
		}
		
		public void OnViewShowBegin(GameObject view)
		{
			// There is no null check here, so Configure must run before the view is shown; the
			// controller's ShowView configures the view first.
			if(_dataSource.IsUserTeamWinning)
			{
				_animator.SetTrigger(kAnimationLeftWinningName);
			} else {
				_animator.SetTrigger(kAnimationRightWinningName);
			}
		}
		
		public void OnTeamPrizeButtonPressed()
		{
			_delegate.HandleTeamPrizeButtonPressed();
		}
	}
	
	
	/// <summary>
	/// Controller side: serves as the view's data source and delegate and implements
	/// ITournamentHubScoreBar. It answers every value from the leaderboard manager for one bracket
	/// id.
	/// </summary>
	public class FlashTournamentHubScoreBarViewController : System.IDisposable, IFlashTournamentHubScoreBarViewDataSource, IFlashTournamentHubScoreBarViewDelegate, ITournamentHubScoreBar, IViewEventSubscriber, IViewDismissSubscriber
	{
		private const string kReusableViewPrefabName = "TeamsInfoCanvas";
		
		private FlashTournamentHubScoreBarView _view;
		private ReusableView _reusuableView;
		private CoroutineHelper _avatarCoroutine;
		
		private int _bracketId;
		private ViewManager _viewManager;

		
		public FlashTournamentHubScoreBarViewController(ViewManager viewManager, int bracketId)
		{
			_viewManager = viewManager;
			
			_bracketId = bracketId;
		}
		
		//////// IFlashTournamentHubScoreBarViewDataSource
		int IFlashTournamentHubScoreBarViewDataSource.UserRank
		{
			get
			{
				return UserRank;
			}
		}
		
		string IFlashTournamentHubScoreBarViewDataSource.UserRankText
		{
			get
			{
				return UserRank.GetOrdinalNumber();
			}
		}

		bool IFlashTournamentHubScoreBarViewDataSource.IsUserTeamWinning
		{
			get
			{
				var userTeamId = LeaderboardManager.GetUserTeamId(_bracketId);
				var winningTeamId = LeaderboardManager.GetWinningTeamId(_bracketId);
				
				// True only when the user's team id equals the winning team id for this bracket.
				var result = (userTeamId == winningTeamId);
				return result;
			}
		}
		
		string IFlashTournamentHubScoreBarViewDataSource.UserTeamScoreText
		{
			get
			{
				var userTeamId = LeaderboardManager.GetUserTeamId(_bracketId);
				var score = LeaderboardManager.GetTotalScoreForTeam(_bracketId, userTeamId);
				return score.ToString();
			}
		}
		
		string IFlashTournamentHubScoreBarViewDataSource.OtherTeamScoreText
		{
			get
			{
				var otherTeamId = LeaderboardManager.GetOtherTeamId(_bracketId);
				var score = LeaderboardManager.GetTotalScoreForTeam(_bracketId, otherTeamId);
				return score.ToString();
			}
		}

		//////// IFlashTournamentHubScoreBarViewDelegate
		void IFlashTournamentHubScoreBarViewDelegate.HandleTeamPrizeButtonPressed()
		{
			FlashTournamentRankRewardsViewController.Present(new FlashTournamentRankRewardsViewController(UserRank), ViewPresentation.Immediate);
		}
		
		void IFlashTournamentHubScoreBarViewDelegate.ConfigureAvatarImage(Image avatarImage, string defaultImageName)
		{
			var fbuid = Belsavel.Social.FacebookManager.Instance.GetMyUserId();
			
			// Stopping first keeps a download started by an earlier Refresh from running beside
			// the new one. The handle is kept so OnViewDismiss can stop it.
			StopAvatarCoroutine();
			_avatarCoroutine = CoroutineHelper.StartCoroutine(FacebookHelper.Instance.DownloadProfileImageForFbuid(fbuid, "normal", avatarImage, defaultImageName, true), null, false);
		}
		
		//////// Helper
		
		private IFlashTournamentLeaderboardManager LeaderboardManager
		{
			get
			{
				// Fetched from the locator on each access rather than cached.
				return FlashTournamentLeaderboardManagerLocator.GetManager();
			}
		}
		
		private int UserRank
		{
			get
			{
				var data = LeaderboardManager.GetUserLeaderboardData(_bracketId);
				return data.Rank;
			}
		}

		//////// Present
		
		public static void Present(FlashTournamentHubScoreBarViewController viewController)
		{
			viewController.ShowView();
		}
		
		private void ShowView()
		{
			_viewManager.FindReuseOrCreate<ReusableView>(
					kReusableViewPrefabName,
					(view) =>
					{
						_reusuableView = view;
						
						_view = _reusuableView.GetComponent<FlashTournamentHubScoreBarView>();
						// Configured before Show because OnViewShowBegin reads the data source.
						_view.Configure(new FlashTournamentHubScoreBarViewConfig{dataSource = this, viewDelegate = this});
						
						// Lets OnViewDismiss run when this reusable view is dismissed.
						_reusuableView.SubscribeToViewEvents(this);
						_reusuableView.Show();
					}
					);
		}
		
		public void OnViewDismiss(GameObject view)
		{
			StopAvatarCoroutine();
			
			_reusuableView.UnsubscribeToViewEvents(this);
			_reusuableView = null;
		}
		
		public void Dispose()
		{
			Dismiss();
		}
		
		public void PlayAnimation()
		{
		}
		
		public void Refresh()
		{
			// Stays a no-op until ShowView's callback has set _view.
			if(_view != null)
			{
				_view.Refresh();
			}
		}
		
		private void Dismiss()
		{	
			_reusuableView.Hide();
		}
		
		private void StopAvatarCoroutine()
		{
			if(_avatarCoroutine != null)
			{
				_avatarCoroutine.Stop();
				_avatarCoroutine = null;
			}
		}
	}
}
