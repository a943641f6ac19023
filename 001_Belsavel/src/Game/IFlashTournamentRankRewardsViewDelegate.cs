/*
 * Fills the list of reward item views and handles the view's previous, next and close buttons.
 */
namespace Belsavel.Game {
    using Belsavel.Game.Bingo;
    using Belsavel.Game.Tournament;
    using UnityEngine;

    public interface IFlashTournamentRankRewardsViewDelegate {
        void ConfigureRewardItemViewList (RewardItemViewList rewardItemviewList);
        void HandlePreviousButtonPressed ();
        void HandleNextButtonPressed ();
        void HandleCloseButtonPressed ();
    }

}
