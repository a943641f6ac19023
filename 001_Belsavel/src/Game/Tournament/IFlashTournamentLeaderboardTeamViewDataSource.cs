/*
 * Text for one team's score on the flash tournament leaderboard team view.
 */
namespace Belsavel.Game.Tournament
{
    public interface IFlashTournamentLeaderboardTeamViewDataSource
    {
        string TeamScore { get; }
    }
}
