/*
 * Configuration holder and MonoBehaviour for the flash tournament intro dialog. Configure fills
 * the header, body, countdown and reward list from the data source and keeps the delegate for the
 * Play Now button.
 */
using UnityEngine;
using Belsavel.Core;
using Belsavel.Game.Events;
using Belsavel.Game.UI;
using Belsavel.LimitedTimeEvents;
using Belsavel.Rewards;
using Belsavel.UI;
namespace Belsavel.Game.Tournament
{
    public class FlashTournamentIntroViewConfig
    {
        public IFlashTournamentIntroViewDataSource dataSource;
        public IFlashTournamentIntroViewDelegate viewDelegate;
    }

    public class FlashTournamentIntroView : MonoBehaviour, IConfigurable<FlashTournamentIntroViewConfig>
    {
        [SerializeField]
        private FontController _header;

        [SerializeField]
        private FontController _body;

        [SerializeField]
        private CountdownLabel _timer;

        [SerializeField]
        private RewardItemViewList _rewardItemList;

        private IFlashTournamentIntroViewDelegate _viewDelegate;

        public void Configure(FlashTournamentIntroViewConfig config)
        {
            // The header shows the data source's formatted bracket name rather than a separate
            // header string.
            _header.text = config.dataSource.BracketName;
            _body.text = config.dataSource.Body;
            // Starts the countdown from TimeLeft as read at configure time and formats it with
            // FormatInDHMS.
            _timer.SetupCountdown(config.dataSource.TimeLeft, TimeUtils.FormatInDHMS);
            _rewardItemList.Configure(config.dataSource.RewardItemDataSourceList);

            _viewDelegate = config.viewDelegate;
        }

        /// <summary>
        /// Requires Configure to have supplied the delegate.
        /// </summary>
        public void OnPlayNowButtonPressed()
        {
            _viewDelegate.HandlePlayNowPressed();
        }
    }
}
