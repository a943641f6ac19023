/*
 * Friends to invite for the leaderboard social row at an index.
 */
namespace Belsavel.Game.Tournament
{
    public interface ITournamentLeaderboardSocialItemViewControllerDataSource
    {
        string[] GetInvitableFriends(int index);
    }
}
