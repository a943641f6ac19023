/*
 * A base reward that grants bingo payout strings to one task of a limited-time event. The payout
 * constructor copies the event id, the task id and the payout strings, and asks the subclass for
 * its sprite name. Apply resolves the event and task through the limited-time event manager and
 * appends each payout to the task's owned payouts. It then raises the static RewardApplied
 * delegate, which BingoEventRecentRewardsRegistry records. Subclasses supply the icon and the rule
 * for merging two rewards.
 */
using System;
using Belsavel.Core;
using Belsavel.LimitedTimeEvents;
using Belsavel.Rewards;

namespace Belsavel.Game.BingoEvents
{
    public abstract class BingoEventPayoutReward : IReward
    {
        public delegate void BingoEventPayoutRewardApplyDelegate(int eventId, int taskId, string[] payouts);
        /// <summary>
        /// Starting with an empty lambda lets Apply call Invoke with no subscribers; listeners
        /// attach with += and detach with -=.
        /// </summary>
        public static BingoEventPayoutRewardApplyDelegate RewardApplied = (eventId, taskId, payouts) => {};

        public string InteractiveSoundName { get; set; }
        public string DisplaySpriteNameLarge { get; set; }
        protected string[] _payouts;
        protected int _taskId;
        protected int _eventId;

        public BingoEventPayoutReward() {}

        public BingoEventPayoutReward(BingoEventPayout payout)
        {
            _taskId = payout.taskId;
            _eventId = payout.eventId;
            // This is an abstract call made from the base constructor, so it runs before any
            // subclass constructor body and must not depend on subclass fields; both subclasses
            // return a constant.
            DisplaySpriteNameLarge = GetDisplaySpriteName();
            InteractiveSoundName = null;
            // The payouts are copied into this reward's own array, so later changes to
            // payout.payoutRewards do not alter it.
            _payouts = new string[payout.payoutRewards.Count];
            payout.payoutRewards.CopyTo(_payouts, 0);
        }

        public void Apply()
        {
            ILimitedTimeEvent limitedTimeEvent = ManagedSingleton<LimitedTimeEventManager>.Instance.EventWithId(_eventId);
            // The task id is used as a task index here, matching the TaskIndex the chest modifier
            // stores in payouts.
            ILimitedTimeEventTask limitedTimeEventTask = limitedTimeEvent.GetTaskAtIndex(_taskId);
            BingoEventTask bingoEventTask = limitedTimeEventTask as BingoEventTask;
            // If the task is not a BingoEventTask, nothing is added and RewardApplied is not
            // raised.
            if (bingoEventTask == null)
            {
                return;
            }

            for (int i = 0; i < _payouts.Length; i++)
            {
                bingoEventTask.PayoutsOwned.Add(_payouts[i]);
            }

            RewardApplied.Invoke(_eventId, _taskId, _payouts);
        }

        public int Count()
        {
            return _payouts.Length;
        }

        public string DisplayInteractiveSpriteName()
        {
            return DisplaySpriteNameLarge;
        }

        public string DisplayValueKey()
        {
            return null;
        }

        public string DisplayText()
        {
            // The payouts are joined with no separator; for example {"A","B"} displays as "AB".
            return string.Join(String.Empty, _payouts);
        }

        public string DisplayPrefabName()
        {
            return null;
        }

        public string DisplaySpriteName()
        {
            return DisplaySpriteNameLarge;
        }

        protected abstract string GetDisplaySpriteName();

        public abstract IReward Add(IReward otherReward);
    }
}
