/*
 * Places special tiles on bingo cards. For each card chosen by the base class selection, it makes
 * one special tile from SpecialTileId and sets it on up to Amount random eligible numbers of that
 * card. Eligible numbers are undaubed and carry no special tile yet; subclasses can override
 * CanAddSpecialTile to change that rule.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Belsavel.LorreNo;

namespace Belsavel.Game.Bingo
{
    public class BingoUnityPowerUpBehaviourSpecialTile : BingoPowerUpBehaviour
    {
        public BingoUnityPowerUpBehaviourSpecialTile()
        {}
        
        public override void Apply(BingoPowerUpBehaviourContext context, int powerUpLevel)
        {
            AddSpecialTile(context);
        }

        #region Private
        
        private void AddSpecialTile(BingoPowerUpBehaviourContext context)
        {
            // A zero or negative tile id means there is nothing to place, so no cards are touched.
            if (SpecialTileId <= 0) {
                return;
            }
            
            ICardCollectionData cardCollection = context.CardCollection;
            
            foreach (int cardIndex in GetAffectedCardIndices(cardCollection))
            {
                // One tile is made per card, and that same instance is set on every chosen number
                // of the card.
                ISpecialBingoTile specialBingoTile = SpecialTileManagerFactory.GetManager().MakeSpecialBingoTile(SpecialTileId);
                AddSpecialTileToCard(specialBingoTile, cardCollection, cardIndex);
            }
        }
        
        private void AddSpecialTileToCard(ISpecialBingoTile specialBingoTile, ICardCollectionData cardCollection, int cardIndex)
        {
            List<int> validTileNumbers = new List<int>();
            
            IBingoCardController cardController = cardCollection.GetCardForIndex(cardIndex);
            foreach (int number in cardController.Numbers)
            {
                if (CanAddSpecialTile(cardController, number))
                {
                    validTileNumbers.Add(number);
                }
            }
            
            // Stops at Amount or when eligible numbers run out, and removing each pick keeps the
            // numbers distinct. With Amount 3 and two eligible numbers, only two tiles are set.
            for (int tileNumberIndex = 0; tileNumberIndex < Amount && validTileNumbers.Count > 0; tileNumberIndex++)
            {
                int validTileIndex = UnityEngine.Random.Range(0, validTileNumbers.Count);
                int validTileNumber = validTileNumbers[validTileIndex];
                cardController.SetSpecialTile(validTileNumber, specialBingoTile);
                
                validTileNumbers.RemoveAt(validTileIndex);
            }
        }
        
        protected virtual Boolean CanAddSpecialTile(IBingoCardController cardController, int tileNumber)
        {
            if (cardController.IsTileDaubed(tileNumber))
            {
                return false;
            }
            
            if (cardController.TileHasSpecialTile(tileNumber))
            {
                return false;
            }
            
            return true;
        }
        
        #endregion
    }
}
