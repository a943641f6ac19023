/*
 * Gives the daily bonus level, collection and reward amounts as display strings.
 */
namespace Belsavel.Game {
    public interface IDailyBonusViewDataSource {
        string LevelBonusAmount { get; }
        string CollectionBonusAmount { get; }
        string RewardAmount { get; }
    }
}
