/*
 * Fills a pooled tournament panel from a data source: reward badge, countdown, player rank, the
 * player's avatar and a row of player profiles. Configure may run on a reused instance, and
 * OnStore hides the reward badge when the view returns to the pool. The avatar download falls back
 * to the serialized default image name, which the controller also reads through
 * GetDefaultTournamentAvatarImageName for the profile row.
 */
using UnityEngine;
using UnityEngine.UI;


using Belsavel.Core;
using Belsavel.UI;

using Belsavel.Social;

namespace Belsavel.Game.Tournament
{
	public class TournamentLobbyView : MonoBehaviour, IRecyclable, IConfigurable<ITournamentLobbyViewDataSource>
	{
		[SerializeField]
		private GameObject _tournamentTimerContainer = null;
		[SerializeField]
		private CountdownLabel _tournamentTimerCountdownLabel = null;
		
		[SerializeField]
		private string _defaultTournamentAvatarImageName = null;
		[SerializeField]
		private GameObject _userRankContainer = null;
		[SerializeField]
		private FontController _userRankLabel = null;
		[SerializeField]
		private GameObject _tournamentRewardBadgeContainer = null;
		[SerializeField]
		private FontController _tournamentRewardBadgeCountLabel = null;
		
		[SerializeField]
		private Image _userAvatarImage = null;
		[SerializeField]
		private Game.PlayerProfilesView _playerProfilesView = null;
		
		public void Configure(ITournamentLobbyViewDataSource dataSource)
		{
			_tournamentRewardBadgeContainer.SetActive(dataSource.ShouldShowTournamentReward);
			_tournamentRewardBadgeCountLabel.text = dataSource.TournamentRewardCount;
			
			_tournamentTimerContainer.SetActive(dataSource.ShouldShowTournamentTimer);
			// The previous countdown is stopped before the new one is set up, since this pooled
			// view may be configured more than once.
			_tournamentTimerCountdownLabel.StopCountdown();
			_tournamentTimerCountdownLabel.SetupCountdown(dataSource.TournamentRemainingTime, TimeUtils.FormatDayOrHMSString);
			
			_userRankContainer.SetActive(dataSource.ShouldShowUserRankContainer);
			_userRankLabel.text = dataSource.UserRankText;
			
			// The serialized default image name is passed as the fallback avatar.
			var downloadCoroutine = CoroutineHelper.StartCoroutine(FacebookHelper.Instance.DownloadProfileImageForFbuid(dataSource.FBUserId, "normal", _userAvatarImage, GetDefaultTournamentAvatarImageName()));
			
			var avatarViewDataSource = dataSource.PlayerProfilesViewDataSource;
			var avatarViewDelegate = dataSource.PlayerProfilesViewDelegate;
			var config = new Game.PlayerProfilesViewConfig { DataSource = avatarViewDataSource, Delegate = avatarViewDelegate };
			_playerProfilesView.Configure(config);
		}

		public void OnReuse()
		{
		}
		
		public void OnStore()
		{
			_tournamentRewardBadgeContainer.SetActive(false);
		}
		
		public string GetDefaultTournamentAvatarImageName()
		{
			return _defaultTournamentAvatarImageName;
		}
	}
}
