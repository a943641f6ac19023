/*
 * Free-daub effect that places tiles like the special-tile effect, but rules out only daubed
 * numbers, so a number that already holds a special tile can still be chosen.
 */
using System;
using Belsavel.Core;
using Belsavel.Game.Bingo;

namespace Belsavel.Game
{
    public class BingoPowerUpBehaviourFreeDaub : BingoUnityPowerUpBehaviourSpecialTile
    {
        public BingoPowerUpBehaviourFreeDaub()
        {
        }

        #region Private
        
        protected override Boolean CanAddSpecialTile(IBingoCardController cardController, int tileNumber)
        {
            if (cardController.IsTileDaubed(tileNumber))
            {
                return false;
            }
            
            return true;
        }
        
        #endregion
    }
}
