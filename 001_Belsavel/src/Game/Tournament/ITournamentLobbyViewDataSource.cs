/*
 * Values the tournament lobby tile reads: timer visibility and time, rank container visibility,
 * reward badge visibility and count, rank text, Facebook id, and the player profile source and
 * delegate.
 */
namespace Belsavel.Game.Tournament
{
    public interface ITournamentLobbyViewDataSource
    {
        bool ShouldShowTournamentTimer { get; }
        long TournamentRemainingTime { get; }
        bool ShouldShowUserRankContainer { get; }
        bool ShouldShowTournamentReward { get; }
        string TournamentRewardCount { get; }
        string UserRankText { get; }
        string FBUserId { get; }
        IPlayerProfilesViewDataSource PlayerProfilesViewDataSource { get; }
        IPlayerProfilesViewDelegate PlayerProfilesViewDelegate { get; }
    }
}
