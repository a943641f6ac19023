/*
 * Contracts that the score bar view reads from and calls back into.
 * FlashTournamentHubScoreBarViewController implements both and answers from the leaderboard
 * manager for one bracket.
 */
using UnityEngine.UI;

namespace Belsavel.Game.Tournament
{
    public interface IFlashTournamentHubScoreBarViewDataSource
    {
        int UserRank { get; }
        string UserRankText { get; }
        string UserTeamScoreText { get; }
        string OtherTeamScoreText { get; }
        bool IsUserTeamWinning { get; }
    }

    public interface IFlashTournamentHubScoreBarViewDelegate
    {
        void HandleTeamPrizeButtonPressed();
        void ConfigureAvatarImage(Image avatarImage, string defaultImageName);
    }
}
