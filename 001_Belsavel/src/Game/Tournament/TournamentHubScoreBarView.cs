/*
 * Fills the tournament hub's score bar from a data source: rank, match score, previous high score,
 * the current-high-score badge, the player's avatar and the player profiles view. Refresh rereads
 * everything and can be called again after Configure. The show-begin hook plays the high-score
 * animation when the last Refresh found a previous high score. Score and rank tweens animate
 * between two numbers, formatted with group separators.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.Social;


namespace Belsavel.Game.Tournament
{
	public class TournamentHubScoreBarView: MonoBehaviour, IConfigurable<ITournamentHubScoreBarViewDataSource>, IViewEventSubscriber, IViewShowBeginSubscriber
	{
		const string kPlayNewHighScoreAnimation = "PlayNewHighScoreAnimation";
		const string kShowHighScore = "ShowHighScore";

		#region Inspector Fields
		[SerializeField] PlayerProfilesView _playerProfilesView;
		[SerializeField] string _defaultTournamentAvatarImageName;
		[SerializeField] FontController _rankLabel;
		[SerializeField] FontController _scoreLabel;
		[SerializeField] Animator _animatorAdapter;
		[SerializeField] TweenController _scoreTweenController;
		[SerializeField] TweenTextNumber _scoreTweenTextNumber;
		[SerializeField] TweenController _rankTweenController;
		[SerializeField] TweenTextNumber _rankTweenTextNumber;
		[SerializeField] FontController _highScoreLabel;
		[SerializeField] GameObject _currentHighScoreBadgeContainer;
		[SerializeField] Image _avatarImage;
		[SerializeField] ViewShowHideHelper _viewShowHideHelper;
		#endregion

		#region Private Fields	
		bool _hasHighScore;
		ITournamentHubScoreBarViewDataSource _dataSource;
		#endregion

		/// <summary>
		/// The subscription made here is what delivers OnViewShowBegin.
		/// </summary>
		void Awake()
		{
			_viewShowHideHelper.Subscribe(this);
		}

		void OnDestroy()
		{
			_viewShowHideHelper.Unsubscribe(this);
		}
			
		public void Configure(ITournamentHubScoreBarViewDataSource dataSource)
		{
			_dataSource = dataSource;
			Refresh();
		}

		public void Refresh()
		{
			// Before Configure, Refresh leaves every widget untouched.
			if (_dataSource == null) {
				return;
			}

			// Rank widget.
			_rankLabel.text = _dataSource.RankLabel;

			// Score widget.
			_scoreLabel.text = _dataSource.GetMatchScore();

			_hasHighScore = _dataSource.HasPreviousHighScore;
			// With no previous high score the label keeps its old text and the show trigger is
			// skipped.
			if (_hasHighScore) {
				_highScoreLabel.text = _dataSource.GetPreviousHighScore();
			}

			var showHighScoreBadge = _dataSource.ShouldShowCurrentHighScoreBadge;
			_currentHighScoreBadgeContainer.SetActive(showHighScoreBadge);

			// Starts the avatar download as a coroutine using the player's Facebook id, the
			// "normal" size and the default image name; it runs after Refresh returns.
			CoroutineHelper.StartCoroutine(FacebookHelper.Instance.DownloadProfileImageForFbuid(_dataSource.FacebookUserId, "normal", _avatarImage, _defaultTournamentAvatarImageName, true));

			var playerProfilesViewConfig = new PlayerProfilesViewConfig();
			playerProfilesViewConfig.Delegate = _dataSource.PlayerProfilesViewDelegate;
			playerProfilesViewConfig.DataSource = _dataSource.PlayerProfilesViewDataSource;
			_playerProfilesView.Configure(playerProfilesViewConfig);
		}

		/// <summary>
		/// Uses _hasHighScore from the most recent Refresh, so Configure must come before the view
		/// is shown.
		/// </summary>
		public void OnViewShowBegin(GameObject view)
		{
			if (_hasHighScore) {
				_animatorAdapter.SetTrigger(kShowHighScore);
			}
		}

		public string GetDefaultTournamentAvatarImageName()
		{
			return _defaultTournamentAvatarImageName;
		}

		public void PlayNewHighScoreAnimation()
		{
			_animatorAdapter.SetTrigger(kPlayNewHighScoreAnimation);
		}

		public void PlayScoreAnimation(int startScore, int endScore)
		{
			// Tween runs from startScore to endScore, for example 100 to 1500, each frame
			// formatted by FormatNumberTween.
			_scoreTweenTextNumber.Source = startScore;
			_scoreTweenTextNumber.Target = endScore;

			_scoreTweenTextNumber.textFormatter = FormatNumberTween;
			_scoreTweenController.PlayOneShot();
		}

		public void PlayRankAnimation(int startRank, int endRank)
		{
			_rankTweenTextNumber.Source = startRank;
			_rankTweenTextNumber.Target = endRank;

			_rankTweenTextNumber.textFormatter = FormatNumberTween;
			_rankTweenController.PlayOneShot();
		}

		/// <summary>
		/// The "n0" format rounds to a whole number and adds group separators, for example 12345.6
		/// becomes "12,346" under a culture that groups with commas.
		/// </summary>
		static string FormatNumberTween(float value)
		{
			return value.ToString("n0");
		}
	}
}
