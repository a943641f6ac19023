/*
 * Holds the level, collection and reward bonus amounts, with a claim call that returns a bool
 * result.
 */
namespace Belsavel.Game {
	using Belsavel.Core;
	using Belsavel.Quests;
	using UnityEngine;

    public interface IDailyBonusModel {
        int LevelBonusAmount { get; }
        int CollectionBonusAmount { get; }
        int RewardAmount { get; }

        bool ClaimBonus();
    }
}
