/*
 * Hook that replaces the base count with the number of cards in the collection whose pathfinding
 * progress has reached its maximum; baseValue is ignored, so an empty collection yields 0.
 */
using Belsavel.Core;
using Belsavel.Game.Bingo;

namespace Belsavel.Game.Pathfinding
{
    public class PathfindingBingoedCardCountHook : IHook<ICardCollectionData, int>
    {
        public PathfindingBingoedCardCountHook()
        {
        }

        #region IHook

        public int GetValue(ICardCollectionData target, int baseValue)
        {
            int bingoCount = 0;
            
            foreach (int i in target.GetCardIndices())
            {
                if (PathfindingGameManager.GetProgress(i) >= PathfindingGameManager.GetMaxProgress(i))
                {
                    ++bingoCount;
                }
            }
            
            return bingoCount;
        }
        #endregion
    }
}
