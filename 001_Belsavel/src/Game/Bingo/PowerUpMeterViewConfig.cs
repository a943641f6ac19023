using System;

namespace Belsavel.Game.Bingo
{
    /// <summary>
    /// Power-up meter view config.
    /// </summary>
    public struct PowerUpMeterViewConfig
    {
        /// <summary>
        /// Plain settable properties, so either one may be left null by the caller.
        /// </summary>
        public IPowerUpMeterViewDelegate Delegate { get; set; }
        public IPowerUpMeterViewDataSource DataSource { get; set; }
	}
}
