/*
 * Defines a criterion for consuming power-ups that holds only while the factory's free power-up
 * manager is not in free mode; the passed manager is ignored.
 */
using Belsavel.Game.Bingo;
using Belsavel.Game.PowerUps;

namespace Belsavel.Game{
    public class CriterionConsumePowerUp : Belsavel.Core.ICriterion<PowerUpManager>
    {
        public CriterionConsumePowerUp()
        {
        }

        public bool IsCriterionMet(PowerUpManager manager)
        {
            return !FreePowerUpManagerFactory.GetManager ().IsInFreePowerUpActive;
        }
    }
}
