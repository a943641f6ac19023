using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.Game.PowerUps
{
    /// <summary>
    /// An implementation of IPowerUpHandler that throws away any computed weight of a power up to give the equalized
    /// probability for each power up.
    /// </summary>
    /// <seealso cref="Belsavel.Game.PowerUps.IPowerUpHandler" />
    public class WeightlessPowerUpHandler : IPowerUpHandler
    {
        /// <summary>
        /// Every power up gets this same weight, so all are equally likely.
        /// </summary>
        private const int kBasePowerUpWeight = 1;

        private IPowerUpHandler _wrappedHandler;

        public WeightlessPowerUpHandler(IPowerUpHandler wrappedHandler)
        {
            _wrappedHandler = wrappedHandler;
        }

        public List<IPowerUp> GetPowerUpList()
        {
            return _wrappedHandler.GetPowerUpList();
        }

        public bool ConsumePowerUp(int powerUpId)
        {
            return _wrappedHandler.ConsumePowerUp(powerUpId);
        }

        public bool CollectPowerUp(int powerUpId)
        {
            return _wrappedHandler.CollectPowerUp(powerUpId);
        }

        /// <summary>
        /// Ignores the wrapped handler's weight; the other members just pass through to it.
        /// </summary>
        public int GetWeightForPowerUp(IPowerUp powerUp)
        {
            return kBasePowerUpWeight;
        }
    }
}
