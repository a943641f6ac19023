/*
 * Supplies the post-game reward view with the game result, voice prefix and character image,
 * counts of unopened chests, collectibles, gem collectibles and limited-time rewards, and flags
 * for bingo, energy bet and opening key chests. Chest, key and gem figures come as ready strings,
 * and tournament fields add round and round score text.
 */
namespace Belsavel.Game.Bingo
{
    public interface IPostGameRewardViewDataSource
    {
        BingoGameResult BingoGameResult { get;}
        string VoicePrefix { get; }
        string CharacterImageName { get; }
        int NumberOfUnopenedChests { get; }
        int NumberOfCollectibleItems { get; }
        int NumberOfGemCollectibleItems { get; }
        int NumberOfLimitedTimeEventRewards { get; }
        bool HasBingoed { get; }
        bool HasEnergyBet { get; }
        bool CanOpenKeyMysteryChests { get; }
        string MysteryChestsEarned { get; }
        string KeysToSpendToUnlock { get; }
        string GemChestsLocked { get; }
        string GemChestsToUnlock { get; }
        string GemsToSpendToUnlock { get; }
		string SpecialHeaderText { get; }
		string SpecialTicketLabelText { get; }
        bool IsTournament { get; }
        string TournamentRoundText { get; }
        string TournamentRoundScoreText { get; }
    }
}
