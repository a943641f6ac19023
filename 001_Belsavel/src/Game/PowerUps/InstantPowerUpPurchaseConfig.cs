namespace Belsavel.Game.PowerUps
{
    /// <summary>
    /// InstantPowerUpPurchaseConfig.
    /// </summary>
    public struct InstantPowerUpPurchaseConfig
    {
        /// <summary>
        /// The instant power up delegate.
        /// </summary>
        public IInstantPowerUpViewDelegate instantDelegate;

        /// <summary>
        /// The instant power up data source.
        /// </summary>
        public IInstantPowerUpViewDatasource dataSource;

        /// <summary>
        /// Initializes a new instance of the <see cref="InstantPowerUpPurchaseConfig"/> struct.
        /// </summary>
        /// <param name="instantDelegate">Instant delegate.</param>
        /// <param name="dataSource">Data source.</param>
        public InstantPowerUpPurchaseConfig(IInstantPowerUpViewDelegate instantDelegate, IInstantPowerUpViewDatasource dataSource)
        {
            // The view controller passes itself as both the delegate and the data source.
            this.instantDelegate = instantDelegate;
            this.dataSource = dataSource;
        }
    }
}
