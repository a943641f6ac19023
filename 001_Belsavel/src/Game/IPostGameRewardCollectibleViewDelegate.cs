/*
 * Drives the post-game collectible reward view: dismissing it, the bingo button, filling the
 * collectible and bingo reward containers, and playing win patterns and item animations.
 */
namespace Belsavel.Game {
    using UnityEngine;

    public interface IPostGameRewardCollectibleViewDelegate {
        void DimissView ();
        void CollectibleBingoButtonPressed();
        void PresentCollectibles(GameObject container);
        void PresentCollectibleBingoRewards(GameObject container);
        void PlayCollectibleBingoedWinPatterns();
        void AnimateCollectibleItems ();
    }
}
