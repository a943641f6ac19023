/*
 * Tells a pathfinding progress item whether its progress is complete.
 */
namespace Belsavel.Game {

    public interface IPathfindingCardProgressItemViewDataSource {
        bool IsProgressComplete { get; }
    }
}
