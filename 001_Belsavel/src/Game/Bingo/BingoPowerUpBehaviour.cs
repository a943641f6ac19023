/*
 * Base for bingo power-up effects: Configure stores the behaviour data that Amount, SpecialTileId
 * and the card-selection rules read, and subclasses implement Apply. GetAffectedCardIndices picks
 * which cards an effect touches. It skips bingoed cards, puts cards on the active page first and
 * caps the number by a fixed count or a fraction of all cards.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Belsavel.Core;
using Belsavel.Game.PowerUps;
using Belsavel.LorreNo;

namespace Belsavel.Game.Bingo
{
    public abstract class BingoPowerUpBehaviour : IDisposable, IConfigurable<IPowerUpBehaviour>, IBingoPowerUpBehaviour
    {
        private IPowerUpBehaviour _powerUpBehaviour = NullPowerUpBehaviour.Instance;
        
        #region Properties
        
        public int Amount
        {
            get { return _powerUpBehaviour.Amount; }
        }
        
        public int SpecialTileId
        {
            get { return _powerUpBehaviour.SpecialTileId; }
        }
        
        #endregion

        #region IDisposable implementation

        public void Dispose()
        {
            this.HandleOnDispose();
        }

        #endregion

        #region IConfigurable implementation

        public void Configure(IPowerUpBehaviour powerUpBehaviour)
        {
            _powerUpBehaviour = powerUpBehaviour;
        }

        #endregion

        #region Inheritance

        protected virtual void HandleOnDispose() {}
        public abstract void Apply(BingoPowerUpBehaviourContext context, int powerUpLevel);

        /// <summary>
        /// Bingoed cards are dropped first, so the result can be shorter than the computed count
        /// when few cards remain open.
        /// </summary>
        protected int[] GetAffectedCardIndices(ICardCollectionData cardCollection)
        {
            List<int> cardIndices = cardCollection.GetCardIndices()
                .Where(index => {
                    IBingoCardController card = cardCollection.GetCardForIndex(index);
                    return !card.IsBingoed;
                }).ToList();

            // Shuffle the list of cards so we don't always affect the first X cards.
            cardIndices.Shuffle();
            
            // Comparing B's flag to A's puts active-page cards ahead of the rest, since false
            // sorts below true; the earlier shuffle makes the choice random within each group.
            cardIndices.Sort((indexA, indexB) => {
                bool indexAInBottomCards = cardCollection.IsCardIndexInActivePage(indexA);
                return cardCollection.IsCardIndexInActivePage(indexB).CompareTo(indexAInBottomCards);
            });
            
            int numberOfAffectedCards = GetNumberOfAffectedCards(cardCollection);
            IEnumerable<int> affectedIndices = cardIndices.Take(numberOfAffectedCards);
            return affectedIndices.ToArray();
        }
        
        /// <summary>
        /// A positive CardCount wins outright. Otherwise the multiplier scales the total card
        /// count, is treated as 1 when zero or negative, and the result rounds up. With 4 cards and
        /// 0.3, 4 × 0.3 = 1.2 gives 2 cards.
        /// </summary>
        private int GetNumberOfAffectedCards(ICardCollectionData cardCollection)
        {
            if (_powerUpBehaviour.CardCount > 0)
            {
                return _powerUpBehaviour.CardCount;
            }
            
            float multiplier = _powerUpBehaviour.CardMultiplier;

            if (multiplier <= Mathf.Epsilon)
            {
                multiplier = 1f;
            }
            
            return Mathf.CeilToInt(cardCollection.CardCount * multiplier);
        }
        
        #endregion 
    }
}
