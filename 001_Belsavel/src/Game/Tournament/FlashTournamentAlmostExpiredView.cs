/*
 * Fills a flash-tournament reminder panel from a config object. It chooses an animator trigger
 * from the player's standing, copies the header, body, countdown, both team scores and the reward
 * list into the child widgets, and keeps the delegate for the play button. Configure must run
 * before the play button is pressed, because the delegate is stored only there.
 */
using Belsavel.UI;
using Belsavel.Core;
using Belsavel.Game.Bingo;
using UnityEngine;

namespace Belsavel.Game.Tournament
{
    public class FlashTournamentAlmostExpiredViewConfig
    {
        /// <summary>
        /// Supplies every value shown. Configure reads it once and does not keep it.
        /// </summary>
        public IFlashTournamentAlmostExpiredViewDataSource dataSource;
        public IFlashTournamentAlmostExpiredViewDelegate viewDelegate;
        public FlashTournamentAlmostExpiredViewConfig() { }
    }

    public class FlashTournamentAlmostExpiredView : MonoBehaviour, IConfigurable<FlashTournamentAlmostExpiredViewConfig> 
    {
        private const string kAnimationStateNoScore = "noScore";
        private const string kAnimationStateTeamOneWin = "aWinning";
        private const string kAnimationStateTeamTwoWin = "bWinning";  

        [SerializeField] private FontController _header;
        [SerializeField] private FontController _body;
        [SerializeField] private CountdownLabel _timer;
        [SerializeField] private FontController _teamOneScoreLabel;
        [SerializeField] private FontController _teamTwoScoreLabel;
        [SerializeField] private RewardItemViewList _rewardItemList;
        [SerializeField] private Animator _animator;

        private IFlashTournamentAlmostExpiredViewDelegate _viewDelegate;

        public void Configure(FlashTournamentAlmostExpiredViewConfig config)
        {
            // The checks run in order, so an unplayed state wins over any team result. If the
            // player has played but neither team is reported as winning, no trigger fires and the
            // animator stays in its current state.
            if (!config.dataSource.HasPlayed)
            {
                _animator.SetTrigger(kAnimationStateNoScore);
            }
            else if (config.dataSource.IsTeamOneWinning)
            {
                _animator.SetTrigger(kAnimationStateTeamOneWin);
            }
            else if (config.dataSource.IsTeamTwoWinning)
            {
                _animator.SetTrigger(kAnimationStateTeamTwoWin);
            }
            
            _header.text = config.dataSource.Header;
            _body.text = config.dataSource.Body;
            _timer.SetupCountdown(config.dataSource.TimeLeft);
            _teamOneScoreLabel.text = config.dataSource.TeamOneScore;
            _teamTwoScoreLabel.text = config.dataSource.TeamTwoScore;
            _rewardItemList.Configure(config.dataSource.RewardItemDataSourceList);
            _viewDelegate = config.viewDelegate;
        }

        public void OnPlayNowButtonPressed()
        {
            _viewDelegate.HandlePlayNowPressed();
        }
    }
}
