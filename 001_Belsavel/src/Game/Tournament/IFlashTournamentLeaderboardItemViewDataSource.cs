/*
 * Contracts for leaderboard rows. The controller-level source gives a row type and leaderboard
 * data per row index. The row-level source gives one user's display strings, scores by round
 * index, completed rounds and rank. The delegate handles the prize button.
 */
namespace Belsavel.Game.Tournament
{
    public interface IFlashTournamentLeaderboardItemViewControllerDataSource
    {
        FlashTournamentLeaderboardItemViewController.RowType GetRowType(int index);

        IUserFlashTournamentLeaderboardData GetLeaderboardData(int index);
    }

    public interface IFlashTournamentLeaderboardItemViewDataSource
    {
        string GetRoundScore(int roundIndex);

        string UserName { get; }
        string UserRankText { get; }
        string FbUserId { get; }
        string UserScore { get; }
        string UserLevel { get; }
        int CompletedRounds { get; }
        int UserRank { get; }
    }

    public interface IFlashTournamentLeaderboardItemViewDelegate
    {
        void HandlePrizeButtonPressed();
    }
}
