/*
 * Builds a free pool and a paid pool from the data message and routes each selection to one of
 * them. A scripted outcome for the coming play, found from the play counts, takes precedence and
 * is looked up by payout id; otherwise the pool's weighted pick is used. Every payout in both
 * pools shares the one power-up generator and hash provider passed in.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Game.PowerUps;
using Belsavel.LorreNo;

namespace Belsavel.Game.MysteryBox.Internal
{
    public class MysteryBoxPayoutPoolManager
    {
        private MysteryBoxPayoutPool _freePayoutPool;
        private MysteryBoxPayoutPool _paidPayoutPool;
        private MysteryBoxScriptedOutcome _scriptedOutcome;
        
        public MysteryBoxPayoutPoolManager(MysteryBoxDataMessage data, IPowerUpGenerator powerUpGenerator, IHashProvider randomHashProvider)
        {
            _freePayoutPool = MakePayoutPoolWithMessages(data.freePayouts, powerUpGenerator, randomHashProvider);
            _paidPayoutPool = MakePayoutPoolWithMessages(data.paidPayouts, powerUpGenerator, randomHashProvider);
            _scriptedOutcome = new MysteryBoxScriptedOutcome(data);
        }
        
        static MysteryBoxPayoutPool MakePayoutPoolWithMessages(MysteryBoxPayoutMessage[] payoutMessages, IPowerUpGenerator powerUpGenerator, IHashProvider randomHashProvider)
        {
            IEnumerable<IMysteryBoxPayout> payouts = payoutMessages.Select<MysteryBoxPayoutMessage, IMysteryBoxPayout>(delegate (MysteryBoxPayoutMessage payoutMessage)
                {
                    return new MysteryBoxPayout(payoutMessage, powerUpGenerator, randomHashProvider);
                });
            return new MysteryBoxPayoutPool(payouts, randomHashProvider);
        }
        
        public IMysteryBoxPayout SelectMysteryBoxPayout(int freeTimesPlayed, int paidTimesPlayed, PayoutPoolType payoutPoolType)
        {
            var payoutPool = SelectPool(payoutPoolType);
            
            // HasScriptedOutcome must be checked first, because GetScriptedOutcome indexes the map
            // directly and would throw for a missing play number.
            if(_scriptedOutcome.HasScriptedOutcome(freeTimesPlayed, paidTimesPlayed, payoutPoolType))
            {
                var payoutId = _scriptedOutcome.GetScriptedOutcome(freeTimesPlayed, paidTimesPlayed, payoutPoolType);          
                // If the scripted id is not in this pool this returns null, which PlayMysteryBox
                // turns into an invalid result.
                return payoutPool.SelectMysteryBoxPayout(payoutId);
            }
            
            return payoutPool.SelectMysteryBoxPayout();
        }
        
        public IList<IMysteryBoxPayout> GetPayoutsInPool(PayoutPoolType payoutPoolType)
        {
            return SelectPool(payoutPoolType).GetPayoutList(); 
        }
        
        MysteryBoxPayoutPool SelectPool(PayoutPoolType payoutPoolType)
        {
            // Any value other than Free selects the paid pool.
            return (payoutPoolType == PayoutPoolType.Free) ? _freePayoutPool : _paidPayoutPool;
        }
    }
}
