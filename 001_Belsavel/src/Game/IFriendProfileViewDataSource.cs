/*
 * Holds what the friend profile view shows, mostly as display strings: gift button state, id and
 * names, level and experience progress, and play statistics such as bingos, daubs, cards, boosts
 * and tournament results.
 */
namespace Belsavel.Game {
    using Belsavel.CurrencyShop;
    using Belsavel.Game.Bingo;
    using UnityEngine;

    public interface IFriendProfileViewDataSource {
        bool GiftButtonEnabled { get; }
        string Fbuid { get; }
        string HeaderName { get; }
        string Name { get; }
        string Level { get; }
        float ExperienceProgress { get; }
        string CardsBingoedCount { get; }
        string DaubsCount { get; }
        string CardsPlayedCount { get; }
        string BoostsUsedCount { get; }
        string TournamentsCompleted { get; }
        string HighestTournamentRank { get; }
    }
}
