/*
 * Wraps power-up data as a bingo power-up. The id and thumbnail pass straight through. Each Apply
 * looks up the behaviour data for the given charge level, builds a fresh behaviour through the
 * factory and runs it against the game context.
 */
using System;
using Belsavel.Core;
using Belsavel.Game.PowerUps;

namespace Belsavel.Game.Bingo
{
    public class BingoPowerUp : IDisposable, IBingoPowerUp
    {
        private IPowerUp _powerUpData = NullPowerUp.Instance;
        private IBingoPowerUpBehaviour _behaviour = NullBingoPowerUpBehaviour.Instance;
        
        #region Lifecycle
        
        public BingoPowerUp(IPowerUp powerUpData)
        {
            _powerUpData = powerUpData;
        }
        
        #endregion
        
        #region IBingoPowerUp
        
        public int PowerUpId
        {
            get { return _powerUpData.PowerUpId; }
        }
        
        public string Thumbnail
        {
            get { return _powerUpData.Thumbnail; }
        }
        
        public void Dispose()
        {
            _behaviour.Dispose();
        }
        
        /// <summary>
        /// A new behaviour replaces the stored one on every call, so Dispose reaches only the
        /// behaviour made by the latest Apply.
        /// </summary>
        public void Apply(BingoPowerUpBehaviourContext context, int powerUpLevel)
        {
            IPowerUpBehaviour powerUpBehaviour = _powerUpData.GetBehaviourAtChargeLevel(powerUpLevel);
            _behaviour = BingoPowerUpBehaviourFactory.MakeBingoPowerUpBehaviour(powerUpBehaviour);
            
            _behaviour.Apply(context, powerUpLevel);
        }
        
        #endregion
    }
}
