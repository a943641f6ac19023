/*
 * Receives the item view's transform and can refresh the item to its original reward.
 */
namespace Belsavel.Game {
    using UnityEngine;

    public interface IPostGameRewardItemViewDelegate { 
        void SetViewTransform (Transform transform);
        void RefreshToOriginalReward();
    }

}
