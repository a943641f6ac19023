/*
 * Lays out the tournament hub screen from a config. Configure sets the labels, the countdown and
 * which action button is active, and stores the delegate. When the view begins to show, the
 * delegate fills the rounds container and presents the score bar and header through the view's own
 * ViewManagers. Every button press is forwarded to the delegate.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.Game;

namespace Belsavel.Game.Tournament
{
	// A view that has:
	//	Championship header label
	//	Score bar showing current score, rank, and high score
	//	Countdown timer to end of championship
	//	Container to hold tournament round views
	//	A play button or replay tournament button
	public class TournamentHubView : MonoBehaviour, IConfigurable<TournamentHubViewConfig>, IViewEventSubscriber, IViewShowBeginSubscriber
	{
		#region Inspector Fields
		[SerializeField] GameObject _tournamentRoundsContainer;
		[SerializeField] GameObject _playButtonContainer;
		[SerializeField] GameObject _replayTournamentButtonContainer;
		[SerializeField] GameObject _replayTournamentButtonTextContainer;
		[SerializeField] GameObject _newTournamentButtonTextContainer;
		[SerializeField] FontController _tournamentCostLabel;
		[SerializeField] Image _currencyIconImage;
		[SerializeField] string _defaultAvatarImageName;
		[SerializeField] CountdownLabel _timerCountdownLabel;
		[SerializeField] string _defaultTournamentAvatarImageName;
		[SerializeField] FontController _headerLabel;
		[SerializeField] AnimatorStateMachineAdapter _animatorAdapter;
		[SerializeField] ViewShowHideHelper _viewShowHideHelper;
		[SerializeField] ViewManager _scoreBarViewManager;
		[SerializeField] ViewManager _headerViewManager;
		#endregion

		#region Private Fields
		ITournamentHubViewDelegate _viewDelegate;
		#endregion

		void IViewShowBeginSubscriber.OnViewShowBegin(GameObject view)
		{
			_viewDelegate.PresentTournamentRounds(_tournamentRoundsContainer);
			_viewDelegate.PresentSubViews(_scoreBarViewManager, _headerViewManager);
		}

		void Awake()
		{
			// Subscribing in Awake means the show-begin callback runs on every show, so the rounds
			// and sub-views are presented again each time. Configure must have set the delegate by
			// then.
			_viewShowHideHelper.Subscribe(this);
		}

		void OnDestroy()
		{
			_viewShowHideHelper.Unsubscribe(this);
		}
			
		public void Configure(TournamentHubViewConfig config)
		{
			_viewDelegate = config.viewDelegate;

			var dataSource = config.dataSource;
			_headerLabel.text = dataSource.HeaderLabel;

			// Exactly one of the play and replay buttons is active. The cost, currency icon and
			// caption belong only to the replay button, so they are set only when it shows.
			_replayTournamentButtonContainer.SetActive(dataSource.ShouldShowReplayTournamentButton);
			_playButtonContainer.SetActive(!dataSource.ShouldShowReplayTournamentButton);

			if (dataSource.ShouldShowReplayTournamentButton) {
				_currencyIconImage.AsyncLoadSprite(dataSource.CurrencyIconImageName, null, true, true);
				_tournamentCostLabel.text = dataSource.TournamentCost;

				// IsNewTournament picks the replay button's caption: the new-tournament text when
				// true, the replay text otherwise.
				_replayTournamentButtonTextContainer.SetActive(!dataSource.IsNewTournament);
				_newTournamentButtonTextContainer.SetActive(dataSource.IsNewTournament);
			}

			_timerCountdownLabel.SetupCountdown(
				dataSource.RemainingTournamentTime,
				TimeUtils.FormatInHMS,
				null,
				null);
		}

		public void OnPlayButtonPressed()
		{
			_viewDelegate.OnPlayButtonPressed();
		}

		public void OnReplayButtonPressed()
		{
			_viewDelegate.OnReplayButtonPressed();
		}

		public void OnCloseButtonPressed()
		{
			_viewDelegate.OnCloseButtonPressed();
		}

		public void OnLeaderboardButtonPressed()
		{
			_viewDelegate.OnTournamentLeaderboardButtonPressed();
		}

		public string GetDefaultTournamentAvatarImageName()
		{
			return _defaultTournamentAvatarImageName;
		}
	}
}
