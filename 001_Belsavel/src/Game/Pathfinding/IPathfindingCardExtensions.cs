/*
 * Treats a card as valid unless its exact runtime type is NullPathfindingCard.
 */
namespace Belsavel.Game.Pathfinding
{
    public static class IPathfindingCardExtensions
    {
        public static bool IsValid(this IPathfindingCard pathfindingCard)
        {
            return pathfindingCard.GetType() != typeof(NullPathfindingCard);
        }
    }
}
