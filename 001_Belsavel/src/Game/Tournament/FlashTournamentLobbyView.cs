using UnityEngine;
using UnityEngine.UI;

using Belsavel.Core;
using Belsavel.UI;

namespace Belsavel.Game.Tournament
{
	/// <summary>
	/// The flash tournament tile over the lobby room: countdown or loading text, reward badge and
	/// team avatars, all taken from the config's data source and delegate.
	/// </summary>
	public class FlashTournamentLobbyView : MonoBehaviour, IRecyclable, IConfigurable<FlashTournamentLobbyViewConfig>
	{
		[SerializeField]
		private CountdownLabel _timerCountdownLabel = null;
		[SerializeField]
		private FontController _loadingLabel = null;

		[SerializeField]
		private GameObject _rewardBadgeContainer = null;
		[SerializeField]
		private FontController _rewardBadgeCountLabel = null;

		[SerializeField]
		private string _defaultAvatarImageName = null;
		[SerializeField]
		private Image _userAvatarImage = null;
		[SerializeField]
		private Image _teammateAvatarImage = null;
		[SerializeField]
		private Image[] _otherTeamAvatarImages = null;

		public void Configure(FlashTournamentLobbyViewConfig config)
		{
			var dataSource = config.dataSource;

			_rewardBadgeContainer.SetActive(dataSource.ShouldShowReward);
			_rewardBadgeCountLabel.text = dataSource.RewardCount;

			bool showLoadingText = dataSource.ShouldShowLoadingText;
			_loadingLabel.gameObject.SetActive(showLoadingText);
			_loadingLabel.text = dataSource.LoadingText;
			_timerCountdownLabel.gameObject.SetActive(!showLoadingText);
			// A recycled view may still run the previous countdown.
			_timerCountdownLabel.StopCountdown();
			if (!showLoadingText)
			{
				_timerCountdownLabel.SetupCountdown(dataSource.RemainingTime, TimeUtils.FormatDayOrHMSString);
			}

			config.viewDelegate.ConfigureAvatarImages(_userAvatarImage, _teammateAvatarImage, _otherTeamAvatarImages, _defaultAvatarImageName);
		}

		public void OnReuse()
		{
		}

		public void OnStore()
		{
			_rewardBadgeContainer.SetActive(false);
		}
	}
}
