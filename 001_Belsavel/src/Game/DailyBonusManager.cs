namespace Belsavel.Game
{
    using Belsavel.Core;

    /// <summary>
    /// App specific manager for dailyBonus based on belsavel protobuf
    /// contains app-defined methods to query message for correct values
    /// </summary>
    public class DailyBonusManager : GameContextModel<DailyBonusScheduleMessage, DailyBonusManager>
    {
        /// <summary>
        /// Returns the reward value for the given level
        /// </summary>
        public int GetValueForLevel(int level)
        {
            int value = 0;
            for (int i = 0; i < Data.keys.Length; i++)
            {
                // Keys must be ascending; the value of the last key at or below the level wins.
                // For keys {1,5,10} and values {10,20,30}, level 7 gives 20. A level below the
                // first key gives 0.
                if (Data.keys[i] <= level)
                {
                    value = Data.values[i];
                }
                else
                {
                    break;
                }
            }

            return value;
        }
    }
}
