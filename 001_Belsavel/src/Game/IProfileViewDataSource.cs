/*
 * Holds data for the player's own profile view, mostly as display strings: name, level and
 * experience progress, play statistics, power-up count, collection and tournament results, login
 * state and user id, and the unseen achievement badge.
 */
namespace Belsavel.Game {
    public interface IProfileViewDataSource {
        string UserName { get; }
        string UserLevelString { get; }
        float ExperienceProgress { get; }
        string CardsBingoedString { get; }
        string UserDaubsString { get; }
        string CardsPlayedString { get; }
        string BoostsUsedString { get; }
        string UserPowerUpCountString { get; }
        bool IsFacebookLoginEnabled { get; }
        string FacebookUserId { get; }
        bool ShowUnseenAchievementCount { get; }
        string UnseenAchievementCount { get; }
        string CollectionCompletedString { get; }
        string TournamentsPlayedString { get; }
        string HighestTournamentRank { get; }
    }
}
