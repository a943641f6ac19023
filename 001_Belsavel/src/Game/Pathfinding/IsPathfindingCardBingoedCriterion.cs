/*
 * Decides whether a bingo card counts as finished on its pathfinding route: the criterion holds
 * once PathfindingGameManager reports progress at or above the maximum for that card index.
 */
using Belsavel.Core;
using Belsavel.Game.Bingo;

namespace Belsavel.Game.Pathfinding
{
    public class IsPathfindingCardBingoedCriterion : ICriterion<IBingoCardController>
    {
        public IsPathfindingCardBingoedCriterion()
        {
        }

        #region ICriterion

        public bool IsCriterionMet(IBingoCardController cardController)
        {
            int progress = PathfindingGameManager.GetProgress(cardController.CardIndex);
            int max = PathfindingGameManager.GetMaxProgress(cardController.CardIndex);
                
            return progress >= max;
        }

        #endregion
    }
}
