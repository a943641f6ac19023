using System;
using Belsavel.Core;
using Belsavel.Game;

namespace Belsavel.Game.Bingo
{
    /// <summary>
    /// Power-up meter holds the Charge Amounts between the different charge levels.
    /// 
    /// Charge amounts are separated by level.
    /// Charge amount is within the range of ChargeRequiredToReachLevel to PowerUpMeterCapacityAtLevel
    /// </summary>
    public class PowerUpMeter
    {
        private const int kMaxChargeLevel = 3;
        private const int kDefaultPowerUpMeterCapacity = 896000;

        private readonly int[] _chargeRequiredPerLevel;
        private int _chargeLevel;

        public PowerUpMeter(int[] chargeRequiredPerLevel = null)
        {
            if (chargeRequiredPerLevel == null)
                chargeRequiredPerLevel = AppConstants.Instance.PowerUpChargeRequiredPerLevel;

            _chargeRequiredPerLevel = chargeRequiredPerLevel;
        }

        public int ChargeLevel
        {
            get { return _chargeLevel; }
            // The level is capped at 3 even if a larger value is assigned.
            private set { _chargeLevel = Math.Min(kMaxChargeLevel, value); }
        }

        /// <summary>
        /// The maximum charge level.
        /// </summary>
        public int MaxChargeLevel { get { return kMaxChargeLevel; } }

        /// <summary>
        /// Determines whether this instance is at max charge level.
        /// </summary>
        public bool IsAtMaxChargeLevel { get { return this.ChargeLevel >= this.MaxChargeLevel; } }

        /// <summary>
        /// Gets the the amount that is currently charged.
        /// </summary>
        public int ChargeAmount { get; private set; }

        /// <summary>
        /// Gets the ratio that has currently been filled within the current level.
        /// </summary>
        public float ChargeRatio
        {
            get
            {
                var levelCapacity = GetPowerUpMeterCapacityAtLevel(this.ChargeLevel);
                var chargeRequiredToReachCurrentLevel = GetChargeRequiredToReachLevel(this.ChargeLevel);
                var currentChargeRelativeToRatio = this.ChargeAmount - chargeRequiredToReachCurrentLevel;
                // Fraction filled within the current level only. With per-level capacities 100,
                // 250, 500 and a charge of 175 at level 1, this is (175 - 100) / (250 - 100) =
                // 0.5.
                return (float) currentChargeRelativeToRatio / (levelCapacity - chargeRequiredToReachCurrentLevel);
            }
        }

        /// <summary>
        /// Maxs out the charge.
        /// </summary>
        public void MaxOutCharge()
        {
            this.ChargeLevel = this.MaxChargeLevel;
            this.ChargeAmount = GetPowerUpMeterCapacityAtLevel(this.ChargeLevel);
        }

        /// <summary>
        /// Adds to the current charge.
        /// </summary>
        /// <returns>true if charge level was changed</returns>
        /// <param name="chargeAmount">Charge amount.</param>
        public bool AddCharge(int chargeAmount)
        {
            // The charge never drops below zero, but it is not capped, so it can go above the top
            // capacity.
            this.ChargeAmount = Math.Max(0, this.ChargeAmount + chargeAmount);

            //by design, lower level should refill up if possible
            int lastChargeLevel = this.ChargeLevel;
            // The level is recomputed from the total each time, so removing charge can also lower
            // the level. With capacities 100, 250, 500, a total of 260 gives level 2.
            int level = 0;
            for (; level < kMaxChargeLevel; level++)
            {
                int levelCapacity = GetPowerUpMeterCapacityAtLevel(level);
                if (ChargeAmount < levelCapacity)
                    break;
            }

            this.ChargeLevel = level;
            return this.ChargeLevel != lastChargeLevel;
        }

        public void HandlePowerUpUsed()
        {
            this.Reset();
        }

        public void Reset()
        {
            ChargeLevel = 0;
            ChargeAmount = 0;
        }

        /// <summary>
        /// Gets the cumulative Charge amount required to reach the given level.
        /// </summary>
        /// <returns>The charge required to reach level.</returns>
        /// <param name="chargeLevel">Charge level.</param>
        private int GetChargeRequiredToReachLevel(int chargeLevel)
        {
            // Reaching a level takes the cumulative capacity of the level below it, and level 0
            // needs nothing.
            return chargeLevel <= 0 ? 0 : GetPowerUpMeterCapacityAtLevel(chargeLevel - 1);
        }

        /// <summary>
        /// Gets the cumulative charge capacity at the given level.
        /// </summary>
        /// <returns>The power up meter capacity at level.</returns>
        /// <param name="chargeLevel">Charge level.</param>
        private int GetPowerUpMeterCapacityAtLevel(int chargeLevel)
        {
            // Levels outside the configured array, including level 3 when only three entries
            // exist, use the default capacity.
            if (!_chargeRequiredPerLevel.ContainsIndex(chargeLevel))
                return kDefaultPowerUpMeterCapacity;

            return _chargeRequiredPerLevel[chargeLevel];
        }
    }
}
