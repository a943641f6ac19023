/*
 * Maps upcoming play numbers to fixed payout ids, using dictionaries whose keys are 1-based play
 * numbers and whose values are payout ids. A non-empty overall map changes both the count and the
 * map used: free and paid counts are added, and the overall map serves both pool types. Otherwise
 * each pool type uses its own count and its own map. Every map starts empty, so a missing section
 * in the message just means no scripted outcomes.
 */
using System;
using System.Collections.Generic;

namespace Belsavel.Game.MysteryBox.Internal
{
    public struct MysteryBoxScriptedOutcome
    {
        private Dictionary<int, int> _freeScriptedOutcome;
        private Dictionary<int, int> _paidScriptedOutcome;
       	private Dictionary<int, int> _overallScriptedOutcome;

        
        public MysteryBoxScriptedOutcome(MysteryBoxDataMessage mysteryBoxDataMessage)
        {
            _freeScriptedOutcome = new Dictionary<int, int>();
            _paidScriptedOutcome = new Dictionary<int, int>();
            _overallScriptedOutcome = new Dictionary<int, int>();

            //If we are using the overall mode, ignore any logic for free/paid, as its logic is not well defined)
            if(mysteryBoxDataMessage.overallScriptedOutcome != null && mysteryBoxDataMessage.overallScriptedOutcome.data != null && mysteryBoxDataMessage.overallScriptedOutcome.data.Count > 0)
            {
                // Only a non-empty overall map is taken, because a Count above 0 is what later
                // turns overall mode on.
                _overallScriptedOutcome = mysteryBoxDataMessage.overallScriptedOutcome.data;
            }
            
            // Free and paid maps are taken even when empty; an empty map simply never matches.
            if(mysteryBoxDataMessage.freeScriptedOutcome != null && mysteryBoxDataMessage.freeScriptedOutcome.data != null)
            {
                _freeScriptedOutcome = mysteryBoxDataMessage.freeScriptedOutcome.data;
            }

            if(mysteryBoxDataMessage.paidScriptedOutcome != null && mysteryBoxDataMessage.paidScriptedOutcome.data != null)
            {
                _paidScriptedOutcome = mysteryBoxDataMessage.paidScriptedOutcome.data;
            }
        }
        
        public bool HasScriptedOutcome(int freeTimesPlayed, int paidTimesPlayed, PayoutPoolType payoutPoolType  )
        {
            int timesPlayed = GetTimesPlayed(freeTimesPlayed, paidTimesPlayed, payoutPoolType);
            // The key is the number of the play about to happen. Example: with no overall map and
            // 2 free plays so far, a free play looks up key 3 in the free map.
            return GetScriptedOutcomeMap(payoutPoolType).ContainsKey(timesPlayed + 1);
        }
        
        public int GetScriptedOutcome(int freeTimesPlayed, int paidTimesPlayed, PayoutPoolType payoutPoolType)
        {
            int timesPlayed = GetTimesPlayed(freeTimesPlayed, paidTimesPlayed, payoutPoolType);
            return GetScriptedOutcomeMap(payoutPoolType)[timesPlayed + 1];
        }
        
        private int GetTimesPlayed(int freeTimesPlayed, int paidTimesPlayed, PayoutPoolType payoutPoolType)
        {            
            if(_overallScriptedOutcome.Count > 0)
            {
                // Example: 2 free plays and 1 paid play give 3, so the next play of either type
                // looks up key 4 in the overall map.
                return freeTimesPlayed + paidTimesPlayed;
            }
            
            switch (payoutPoolType)
            {
                case PayoutPoolType.Free: return freeTimesPlayed;
                case PayoutPoolType.Paid: return paidTimesPlayed;
                default: throw new System.Exception("Unsupported payout pool type");
            }
        }
        
        private Dictionary<int, int> GetScriptedOutcomeMap(PayoutPoolType payoutPoolType)
        {
            if(_overallScriptedOutcome.Count > 0)
            {
                return _overallScriptedOutcome;
            }
            
            switch (payoutPoolType)
            {
                case PayoutPoolType.Free: return _freeScriptedOutcome;
                case PayoutPoolType.Paid: return _paidScriptedOutcome;
                default: throw new System.Exception("Unsupported payout pool type");
            }
        }
    }
}
