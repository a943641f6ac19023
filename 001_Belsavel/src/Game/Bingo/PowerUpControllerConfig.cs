namespace Belsavel.Game.Bingo
{
    /// <summary>
    /// Used to configure the PowerUpController
    /// </summary>
    public struct PowerUpControllerConfig
    {
        /// <summary>
        /// The three collaborators are readonly and set only here, while the two options after them
        /// can still be changed on a copy of the struct.
        /// </summary>
        public readonly PowerUpMeter powerUpMeter;
        public readonly IPowerUpQueue powerUpQueue;
        public readonly IPowerUpCooldown powerUpCooldown;
        /// <summary>
        /// Defaults to true when the constructor is used, but a default-constructed struct leaves
        /// it false and disabledPowerUps null.
        /// </summary>
        public bool instantPowerUpPurchaseEnabled;
        public int[] disabledPowerUps;

        /// <summary>
        /// Creates a Power-up Controller configuration
        /// </summary>
        /// <param name="powerUpMeter">Power-up meter.</param>
        /// <param name="powerUpQueue">Power-up queue.</param>
        /// <param name="powerUpCooldown">Power-up cooldown.</param>
        /// <param name="instantPowerUpPurchaseEnabled">Determines whether or not to enable instant purchase for the power-up.</param>
        /// <param name="disabledPowerUps">List of power-up IDs that are blacklisted. If you don't want any blacklisted power ups, leave null.</param>
        public PowerUpControllerConfig(PowerUpMeter powerUpMeter, IPowerUpQueue powerUpQueue, IPowerUpCooldown powerUpCooldown, bool instantPowerUpPurchaseEnabled = true, int[] disabledPowerUps = null)
        {
            this.powerUpMeter = powerUpMeter;
            this.powerUpQueue = powerUpQueue;
            this.powerUpCooldown = powerUpCooldown;
            this.instantPowerUpPurchaseEnabled = instantPowerUpPurchaseEnabled;
            // A null list is replaced by an empty array, so readers of disabledPowerUps never need
            // a null check.
            this.disabledPowerUps = disabledPowerUps ?? new int[0];
        }
    }
}
