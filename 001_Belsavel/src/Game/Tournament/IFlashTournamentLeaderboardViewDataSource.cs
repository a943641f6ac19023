/*
 * Contracts for the flash tournament leaderboard: time remaining, which side is winning and a
 * loading state. The delegate closes the view, presents or dismisses the two team views and fills
 * the team reward list.
 */
namespace Belsavel.Game.Tournament
{
    using UnityEngine;

    public interface IFlashTournamentLeaderboardViewDataSource
    {
        long RemainingTime { get; }
        bool LeftIsWinning { get; }
        bool IsLoading { get; }
    }

    public interface IFlashTournamentLeaderboardViewDelegate
    {
        void HandleCloseButtonPressed();
        void DismissTeamViews();
        void PresentTeamViews(FlashTournamentLeaderboardTeamView leftTeam, FlashTournamentLeaderboardTeamView rightTeam);
        void ConfigureTeamRewardItemViewList(RewardItemViewList teamRewardItemViewList);
    }
}
