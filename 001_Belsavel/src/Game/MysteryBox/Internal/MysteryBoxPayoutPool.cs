/*
 * Holds one list of payouts and picks from it either by payout id or by a weighted random choice
 * that is reseeded from the hash provider before every pick.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.LorreNo;

namespace Belsavel.Game.MysteryBox.Internal
{
    public class MysteryBoxPayoutPool
    {
        private List<IMysteryBoxPayout> _payouts;
        private IHashProvider _hashProvider;
        private IRandomProvider _randomProvider;
        
        public MysteryBoxPayoutPool(IEnumerable<IMysteryBoxPayout> payouts, IHashProvider randomHashProvider)
        {
            _payouts = payouts.ToList();
            _hashProvider = randomHashProvider;
            _randomProvider = new ModSeedRandomProvider();
        }
        
        public IMysteryBoxPayout SelectMysteryBoxPayout()
        {
            var hash = _hashProvider.ComputeHash();
            // Reseeding on every call makes the pick depend on the hash at that moment, not on
            // earlier picks.
            _randomProvider.SetSeed(hash);
            
            var weightedRandomPayout = WeightedSelection.SelectRandomElement(_payouts, _randomProvider);
            return weightedRandomPayout ?? NullMysteryBoxPayout.Instance;
        }
        
        public IMysteryBoxPayout SelectMysteryBoxPayout(int payoutId)
        {
            // Returns null when no payout in the list has this id.
            return _payouts.Find(payout => payout.PayoutId == payoutId);
        }
        
        public IList<IMysteryBoxPayout> GetPayoutList()
        {
            return _payouts;
        }
    }
}
