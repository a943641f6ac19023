/*
 * Contracts for tournament leaderboard rows. The controller-level source answers by row index: row
 * type, whether the row is the user or in the tournament, the row's data, and whether the current
 * tournament is shown. The row-level source gives one row's display strings, round scores,
 * completed rounds and rank.
 */
namespace Belsavel.Game.Tournament
{
    public interface ITournamentLeaderboardItemViewControllerDataSource
    {
        bool GetIsCurrentTournamentDisplayed();
        TournamentLeaderboardItemViewController.RowType GetRowType(int index);
        bool GetIsUser(int index);
        bool GetIsInTournament(int index);
        UserTournamentLeaderboardData GetUserLeaderboardData(int index);
    }

    public interface ITournamentLeaderboardItemViewDataSource
    {
        string GetRoundScore(int roundIndex);

        string UserName { get; }
        string UserRankText { get; }
        string FbUserId { get; }
        string UserScore { get; }
        string UserLevel { get; }
        string CardsPlayed { get; }
        string NotInTournamentText { get; }

        bool IsInTournament { get; }
        bool IsUser { get; }
        int CompletedRounds { get; }
        int UserRank { get; }
    }
}
