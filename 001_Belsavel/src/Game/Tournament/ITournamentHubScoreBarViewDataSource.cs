/*
 * Values the tournament score bar reads: the profile view source and delegate, rank label, match
 * score, the previous high score and whether one exists, a current high score badge flag, and the
 * Facebook id.
 */
namespace Belsavel.Game.Tournament
{
    using UI;

    public interface ITournamentHubScoreBarViewDataSource
    {
        IPlayerProfilesViewDataSource PlayerProfilesViewDataSource { get; }
        IPlayerProfilesViewDelegate PlayerProfilesViewDelegate { get; }
        string RankLabel { get; }
        string GetMatchScore();
        bool HasPreviousHighScore { get; }
        string GetPreviousHighScore();
        bool ShouldShowCurrentHighScoreBadge { get; }
        string FacebookUserId { get; }
    }
}
