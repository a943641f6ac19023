/*
 * A words-of-the-week form of the bingo payout reward with a fixed icon. Add combines two such
 * rewards for the same event and task into a new one with both payout lists, and yields null for a
 * different type, task or event.
 */
using System.Collections.Generic;
using Belsavel.Rewards;

namespace Belsavel.Game.BingoEvents
{
    public class WordsOfTheWeekReward : BingoEventPayoutReward
    {
        private const string kDisplayIconName = "icon_wotw.png";

        /// <summary>
        /// This constructor leaves both ids at zero and the payouts array null.
        /// </summary>
        public WordsOfTheWeekReward() {}

        public WordsOfTheWeekReward(BingoEventPayout payout) : base(payout) {}

        protected override string GetDisplaySpriteName()
        {
            return kDisplayIconName;
        }

        public override IReward Add(IReward otherReward)
        {
            WordsOfTheWeekReward wordsOfTheWeekReward = otherReward as WordsOfTheWeekReward;
            if (wordsOfTheWeekReward == null)
            {
                return null;
            }
            if (wordsOfTheWeekReward._taskId != _taskId)
            {
                return null;
            }
            if (wordsOfTheWeekReward._eventId != _eventId)
            {
                return null;
            }
            // This concatenates in order; for example, {"X"} plus {"Y"} gives {"X","Y"}.
            List<string> newPayouts = new List<string>();
            newPayouts.AddRange(_payouts);
            newPayouts.AddRange(wordsOfTheWeekReward._payouts);

            BingoEventPayout payout = new BingoEventPayout(_eventId, _taskId, newPayouts);

            return new WordsOfTheWeekReward(payout);
        }
    }
}
