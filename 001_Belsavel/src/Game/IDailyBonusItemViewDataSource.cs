/*
 * Supplies the world-space position a daily bonus item view aims at.
 */
namespace Belsavel.Game {
    using UnityEngine;

    public interface IDailyBonusItemViewDataSource {
        Vector3 TargetWorldPosition { get; }
    }
}
