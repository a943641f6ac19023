/*
 * Unity view for the final tournament rank dialog. Configure fills the cost label and the rank
 * frame sprites, and, when asked, the player's own profile block; it also keeps the delegate that
 * button presses and the show event are forwarded to. The profile image download started in
 * Configure is stopped in OnViewDismiss, which also drops the delegate. Configure must therefore
 * run again before the view is shown or its buttons are used.
 */
namespace Belsavel.Game.Tournament
{
	using System;
	using Belsavel.Core;
	using Belsavel.UI;
	using UnityEngine;
	using UnityEngine.UI;

	public class TournamentSummaryView : MonoBehaviour, IConfigurable<TournamentSummaryViewConfig>, IViewEventSubscriber, IViewShowBeginSubscriber, IViewDismissSubscriber
	{
		[SerializeField]
		private FontController _tournamentCostLabel = null;

		[SerializeField]
		private Image[] _rankProfileFrameImages = null;

		[SerializeField]
		private Sprite[] _rankProfileFrameSprites = null;

		[SerializeField]
		private GameObject _playerProfileContainer = null;

		[SerializeField]
		private FontController _playerRankLabel = null;

		[SerializeField]
		private FontController _playerLevelLabel = null;

		[SerializeField]
		private Image _playerAvatarImage = null;

		[SerializeField]
		private ViewShowHideHelper _viewShowHideHelper = null;

		[SerializeField]
		private string _defaultTournamentAvatarImageName = null;

		[SerializeField]
		private ViewManager _headerViewManager = null;

		private ITournamentSummaryViewDelegate _viewDelegate = null;

		private CoroutineHelper _fbProfileImageCoroutineHelper = null;

		/// <summary>
		/// Show and dismiss callbacks only arrive while this subscription is in place; OnDestroy
		/// removes it.
		/// </summary>
		private void Awake()
		{
			_viewShowHideHelper.Subscribe(this);
		}

		private void OnDestroy()
		{
			_viewShowHideHelper.Unsubscribe(this);
		}

		public void Configure(TournamentSummaryViewConfig config)
		{
			_viewDelegate = config.Delegate;

			var dataSource = config.DataSource;
			_tournamentCostLabel.text = dataSource.TournamentCost;

			for (var i = 0; i < _rankProfileFrameImages.Length; ++i)
			{
				// Ranks are 1-based and sprites are 0-based, so rank 1 picks sprite 0 and rank 3
				// picks sprite 2.
				var rankProfileFrameSpriteIndex = dataSource.GetRank(i) - 1;
				var rankProfileFrameSprite = _rankProfileFrameSprites.GetValueOrDefault(rankProfileFrameSpriteIndex);
				// When no sprite is found for that index, the last sprite is used instead, so
				// ranks beyond the array share one frame.
				if (rankProfileFrameSprite == null)
				{
					rankProfileFrameSprite = _rankProfileFrameSprites.GetLast();
				}
				_rankProfileFrameImages[i].sprite = rankProfileFrameSprite;
			}

			_playerProfileContainer.SetActive(dataSource.ShouldShowPlayerProfile);

			if (dataSource.ShouldShowPlayerProfile)
			{
				_playerRankLabel.text = dataSource.PlayerRankLabel;
				_playerLevelLabel.text = dataSource.PlayerLevelLabel;

				// The helper is kept so that OnViewDismiss can stop the download.
				_fbProfileImageCoroutineHelper = CoroutineHelper.StartCoroutine(
					Singleton<Belsavel.Social.FacebookHelper>.Instance.DownloadProfileImageForFbuid(dataSource.PlayerFBUserId, "large", _playerAvatarImage, _defaultTournamentAvatarImageName, true));
			}
		}

		public void OnViewShowBegin(GameObject view)
		{
			// Relies on the delegate set in Configure, so Configure has to come first.
			_viewDelegate.PresentHeader(_headerViewManager);
		}

		public void OnViewDismiss(GameObject view)
		{
			if (_fbProfileImageCoroutineHelper != null)
			{
				_fbProfileImageCoroutineHelper.Stop();
				_fbProfileImageCoroutineHelper = null;
			}

			_viewDelegate = null;
		}

		public void OnReplayButtonPressed()
		{
			_viewDelegate.HandleReplayButtonPressed();
		}

		public void OnCloseButtonPressed()
		{
			_viewDelegate.HandleCloseButtonPressed();
		}

		public string GetDefaultTournamentAvatarImageName()
		{
			return _defaultTournamentAvatarImageName;
		}
	}
}
