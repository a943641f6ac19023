/*
 * Shows the tournament name and a countdown in the hub header and forwards the two info buttons to
 * its delegate. Both fields are filled from the data source each time the view starts to show.
 * Configure must therefore run before the show begins, since Refresh reads the stored data source.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.Social;

namespace Belsavel.Game.Tournament
{
	public class TournamentHubHeaderView : MonoBehaviour, IConfigurable<TournamentHubHeaderViewConfig>, IViewEventSubscriber, IViewShowBeginSubscriber
	{
		#region Inspector Fields
		[SerializeField] FontController _headerLabel;
		[SerializeField] CountdownLabel _timerCountdownLabel;
		[SerializeField] ViewShowHideHelper _viewShowHideHelper;
		#endregion

		#region Private Fields
		ITournamentHubHeaderViewDataSource _dataSource;
		ITournamentHubHeaderViewDelegate _viewDelegate;
		#endregion

		void Awake()
		{
			// The subscription lasts for the object's lifetime, so OnViewShowBegin fires on every
			// show; OnDestroy removes it.
			_viewShowHideHelper.Subscribe(this);
		}

		void OnDestroy()
		{
			_viewShowHideHelper.Unsubscribe(this);
		}

		public void Configure(TournamentHubHeaderViewConfig config)
		{
			_dataSource = config.dataSource;
			_viewDelegate = config.viewDelegate;
		}

		public void OnViewShowBegin(GameObject view)
		{
			Refresh(_dataSource);
		}

		void Refresh(ITournamentHubHeaderViewDataSource dataSource)
		{
			_headerLabel.text = dataSource.TournamentNameLabel;

			_timerCountdownLabel.SetupCountdown(
				dataSource.RemainingTournamentTime,
				TimeUtils.FormatInHMS,
				null,
				null);
		}

		public void OnTournamentInfoButtonPressed()
		{
			_viewDelegate.HandleTournamentInfoButtonPressed();
		}

		public void OnPayoutInfoButtonPressed()
		{
			_viewDelegate.HandlePayoutInfoButtonPressed();
		}
	}
}
