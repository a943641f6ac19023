/*
 * A puzzle-piece form of the bingo payout reward with a fixed icon. Add merges two puzzle rewards
 * for the same event and task into a new reward holding both sets of payouts, and returns null for
 * any other reward.
 */
using System.Collections.Generic;
using Belsavel.Rewards;

namespace Belsavel.Game.BingoEvents
{
    public class MysteryPuzzleReward : BingoEventPayoutReward
    {
        private const string kDisplayIconName = "icon_puzzles.png";

        public MysteryPuzzleReward(BingoEventPayout payout) : base(payout) {}

        protected override string GetDisplaySpriteName()
        {
            return kDisplayIconName;
        }

        public override IReward Add(IReward otherReward)
        {
            MysteryPuzzleReward mysteryPuzzleReward = otherReward as MysteryPuzzleReward;
            if (mysteryPuzzleReward == null)
            {
                return null;
            }
            if (mysteryPuzzleReward._taskId != _taskId)
            {
                return null;
            }
            if (mysteryPuzzleReward._eventId != _eventId)
            {
                return null;
            }
            // For example, {"A"} plus {"B","C"} gives a new reward with {"A","B","C"}; duplicates
            // are kept and neither original is changed.
            List<string> newPayouts = new List<string>();
            newPayouts.AddRange(_payouts);
            newPayouts.AddRange(mysteryPuzzleReward._payouts);

            BingoEventPayout payout = new BingoEventPayout(_eventId, _taskId, newPayouts);

            return new MysteryPuzzleReward(payout);
        }
    }
}
