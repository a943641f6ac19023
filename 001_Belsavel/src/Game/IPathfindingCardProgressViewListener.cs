/*
 * Gives the progress ratio and auto flag for the pathfinding card progress view, plus a delegate
 * that fills its container of progression items.
 */
namespace Belsavel.Game {
    using UnityEngine;

    public interface IPathfindingCardProgressViewDataSource {
        float ProgressBarRatio { get; }
        bool IsAutoOn { get; }
    }

    public interface IPathfindingCardProgressViewDelegate {
        void PresentProgressionItems(GameObject progressionItemsContainer);
    }
}
