/*
 * A criterion that is met exactly when the given card controller reports IsBingoed.
 */
using Belsavel.Core;
using UnityEngine;

namespace Belsavel.Game.Bingo
{
    public class IsCardBingoedCriterion : ICriterion<IBingoCardController>
    {
        public bool IsCriterionMet(IBingoCardController cardController)
        {
            return cardController.IsBingoed;
        }
    }
}
