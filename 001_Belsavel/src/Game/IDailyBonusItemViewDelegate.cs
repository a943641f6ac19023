/*
 * Notified when a daily bonus item view finishes its animation.
 */
namespace Belsavel.Game {
    using UnityEngine;

    public interface IDailyBonusItemViewDelegate {
        void HandleAnimationComplete();
    }
}
