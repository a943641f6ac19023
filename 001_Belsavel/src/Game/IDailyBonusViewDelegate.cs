/*
 * Offers two ways to claim the daily bonus, plain and watch-to-earn. Each is given a container,
 * the reward animation target and an animation count.
 */
namespace Belsavel.Game {
    using Belsavel.Core;
    using Belsavel.UI;
    using UnityEngine;

    public interface IDailyBonusViewDelegate {
        void ClaimBonus(GameObject collectionContainer, RectTransform rewardAnimationTarget, int rewardAnimationCount);
        void ClaimBonusWatchToEarn(GameObject collectionContainer, RectTransform rewardAnimationTarget, int rewardAnimationCount);
    }
}
