namespace Belsavel.Energy {
	using Belsavel.Core;
	using UnityEngine;

    /// <summary>
    /// Supplies the energy regeneration rules: every EnergyRecoveryTime seconds, EnergyIncrement
    /// energy is added.
    /// </summary>
    public interface IEnergyDataSource {
        /// <summary>
        /// The schedule for in-game energy recovery rate
        /// </summary>
        int EnergyRecoveryTime();

        /// <summary>
        /// Constant amount of energy earned at energyRecoveryTime() intervals.
        /// </summary>
        int EnergyIncrement();
    }

    /// <summary>
    /// Holds the player's energy, its cap and the timers until the next and the full refill.
    /// </summary>
    public interface IEnergyManager {
        /// <summary>
        /// The current amount of energy
        /// </summary>
        int Energy();

        /// <summary>
        /// The maximum amount of energy allowed
        /// </summary>
        int MaxEnergy();

        /// <summary>
        /// Adds to player's energy and triggers energy notifications if needed
        /// </summary>
        /// <param name="change">Amount of energy to add</param>
        int AddToEnergy(int change, bool allowOverMax);

        /// <summary>
        /// The time in seconds until the next natural energy recovery tick
        /// </summary>
        int TimeUntilNextEnergy();

        /// <summary>
        /// The total amount of time until max energy
        /// </summary>
        int TimeUntilFullEnergy();
    }
}
