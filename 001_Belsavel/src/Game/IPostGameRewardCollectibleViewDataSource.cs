/*
 * Gives the counts of collectible bingo rewards and daily bonus rewards, and the daily bonus
 * amount.
 */
namespace Belsavel.Game {
    public interface IPostGameRewardCollectibleViewDataSource {
        int NumberOfCollectibleBingoRewards { get; }
        int NumberOfCollectibleDailyBonusRewards { get; }
        int DailyBonusAmount { get; }
    }
}
