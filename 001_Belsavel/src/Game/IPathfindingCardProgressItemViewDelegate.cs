namespace Belsavel.Game {

    /// <summary>
    /// The controller a pathfinding progress item view reports to; the view calls nothing on it.
    /// </summary>
    public interface IPathfindingCardProgressItemViewDelegate {
    }
}
