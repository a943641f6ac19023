/*
 * Adds bingo payouts to mystery chest results. For each opened chest it rolls a percent against
 * the current bingo task's drop rate. On a hit, it picks one payout the task still needs, removes
 * it from the candidates and appends an event payout reward to the chest's list. The number of
 * payouts added is capped by how many are still needed. Unless the event's per-game maximum is -1,
 * it is also capped by that maximum minus the payouts this instance has already granted.
 * CanModifyPayoutsBeforeApply gates all of this on a valid active bingo event with a valid bingo
 * task that cannot yet be completed.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Game.MysteryChest;
using Belsavel.LimitedTimeEvents;
using Belsavel.LorreNo;

namespace Belsavel.Game.BingoEvents
{
    public class BingoEventsMysteryChestPayoutModifier : IMysteryChestPayoutModifier
    {
        private IRandomProvider _dropRateRandomProvider;
        /// <summary>
        /// This counts payouts granted across every call on this instance and is never reset here,
        /// so the per-game cap lasts as long as the instance.
        /// </summary>
        private int _numPayoutsEarnedSoFar;

        public BingoEventsMysteryChestPayoutModifier(IRandomProvider dropRateRandomProvider = null)
        {
            // Without a provider, uniform random rolls are used; a caller can pass its own
            // provider to control the rolls.
            _dropRateRandomProvider = dropRateRandomProvider ?? new UniformlyDistributedRandomProvider();
        }

        public List<IMysteryChestPayoutReward> ModifyPayoutsBeforeApply(int chestsOpened, List<IMysteryChestPayoutReward> payoutList)
        {
            if (!CanModifyPayoutsBeforeApply())
            {
                return payoutList;
            }

            ILimitedTimeEvent limitedTimeEvent = ManagedSingleton<LimitedTimeEventManager>.Instance.ActiveEventUserCanParticipateIn();
            ILimitedTimeEventTask limitedTimeEventTask = limitedTimeEvent.GetCurrentTask();
            // These casts rely on the type checks in CanModifyPayoutsBeforeApply, which looks up
            // the active event separately.
            BingoEventTask bingoEventTask = (BingoEventTask) limitedTimeEventTask;
            BingoEvent bingoEvent = (BingoEvent) limitedTimeEvent;

            List<string> payoutsNotYetOwned = bingoEventTask.PayoutsNeeded.ExceptNotUnique(bingoEventTask.PayoutsOwned).ToList();

            // Total amount possible to be rewarded by the end of this function
            int remainingPayoutRewards = payoutsNotYetOwned.Count;

            // Check maximum allowed chest payouts per session
            int maxContribution;
            // A maximum of -1 means no per-game cap, so only the remaining payouts limit the
            // contribution.
            if (bingoEvent.MaxChestPayoutPerGame == -1)
            {
                maxContribution = remainingPayoutRewards;
            }
            else
            {
                // For example, with a maximum of 3 and 2 already earned, 1 remains, so the
                // contribution is min(3, 1) = 1. If more than the maximum has been earned, the
                // result is negative and the loop stops before the first roll.
                int maxPayoutsRemainingThisSession = bingoEvent.MaxChestPayoutPerGame - _numPayoutsEarnedSoFar;
                maxContribution = Math.Min(remainingPayoutRewards, maxPayoutsRemainingThisSession);
            }

            List<string> chestPayouts = new List<string>();

            for (int iChestsOpened=0; iChestsOpened < chestsOpened; iChestsOpened++)
            {
                // The cap is checked before rolling, so no roll is spent once the cap is reached.
                if (chestPayouts.Count >= maxContribution)
                {
                    break;
                }

                int currentRandomPercent = _dropRateRandomProvider.GetRandomIntegerInRange(0, 100);

                // A roll below DropRate is a hit; with a DropRate of 25, rolls 0 to 24 grant a
                // payout and higher rolls grant nothing.
                if (currentRandomPercent >= bingoEventTask.DropRate)
                {
                    continue;
                }

                string payoutSelected = payoutsNotYetOwned.Random();
                // Removing the chosen entry keeps one call from granting the same needed entry
                // twice.
                payoutsNotYetOwned.Remove(payoutSelected);
                chestPayouts.Add(payoutSelected);

                // TaskIndex becomes the payout's task id, which BingoEventPayoutReward.Apply later
                // resolves with GetTaskAtIndex.
                BingoEventPayout payout = new BingoEventPayout(limitedTimeEvent.EventId, limitedTimeEventTask.TaskIndex, payoutSelected);
                IMysteryChestPayoutReward modifiedPayoutReward = new MysteryChestPayoutRewardEvent(payout);
                payoutList.Add(modifiedPayoutReward);
                _numPayoutsEarnedSoFar++;
            }

            // The payout list passed in is changed in place and returned.
            return payoutList;
        }

        private bool CanModifyPayoutsBeforeApply()
        {
            ILimitedTimeEvent bingoEvent = ManagedSingleton<LimitedTimeEventManager>.Instance.ActiveEventUserCanParticipateIn();
            if (!bingoEvent.IsValid())
            {
                return false;
            }

            ILimitedTimeEventTask limitedTimeEventTask = bingoEvent.GetCurrentTask();
            if (!limitedTimeEventTask.IsValid())
            {
                return false;
            }

            // A task that can already be completed receives no further chest payouts.
            if (limitedTimeEventTask.CanCompleteTask())
            {
                return false;
            }

            if (!(limitedTimeEventTask is BingoEventTask))
            {
                return false;
            }

            if (!(bingoEvent is BingoEvent))
            {
                return false;
            }

            return true;
        }
    }
}
