/*
 * Wraps one server power-up message. Most properties pass fields straight through, and Description
 * looks up a localized string by the message's key. Behaviours per charge level live in a schedule
 * built lazily on first lookup: each entry of the message's per-level map becomes a
 * PowerUpBehaviour, keyed by its level. Lookups pass NullPowerUpBehaviour.Instance as the fallback
 * value.
 */
using Belsavel.Core;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.PowerUps
{
    /// <summary>
    /// The logical representation of an IPowerUp item defined on the server. Each PowerUp is tied to a single CC item.
    /// </summary>
    /// <seealso cref="Belsavel.Game.PowerUps.IPowerUp" />
    public class PowerUp : IPowerUp
    {
        /// <summary>
        /// Every property reads from this message.
        /// </summary>
        private PowerUpMessage _message;
        /// <summary>
        /// Stays null until the first behaviour lookup, then holds the schedule for the rest of
        /// this object's life.
        /// </summary>
        private Schedule<int, IPowerUpBehaviour> _behaviourLevelSchedule;

        public PowerUp(PowerUpMessage message)
        {
            _message = message;
        }

        public int ItemId
        {
            get
            {
                return _message.itemId;
            }
        }

        public int PowerUpId
        {
            get
            {
                return _message.powerUpId;
            }
        }

        public string Name
        {
            get
            {
                return _message.name;
            }
        }

        public string Description
        {
            get
            {
                // Looked up again on every read, using the key carried in the message.
                return GameContextModel<Belsavel.Core.GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey(_message.descriptionKey);
            }
        }

        public string Thumbnail
        {
            get
            {
                return _message.thumbnail;
            }
        }

        public string StoreThumbnail
        {
            get
            {
                return _message.storeThumbnail;
            }
        }

        public int PurchaseWeight
        {
            get
            {
                return _message.purchaseWeight;
            }
        }

        private Schedule<int, IPowerUpBehaviour> BehaviourLevelSchedule
        {
            get
            {
                // The schedule is built only once, because building always assigns a schedule,
                // even when it is empty.
                if (_behaviourLevelSchedule == null)
                {
                    BuildBehaviourSchedule();
                }

                return _behaviourLevelSchedule;
            }
        }

        public IPowerUpBehaviour GetBehaviourAtChargeLevel(int chargeLevel)
        {
            // NullPowerUpBehaviour.Instance is given as the fallback for charge levels the
            // schedule does not cover.
            return BehaviourLevelSchedule.GetCurrentValue(chargeLevel, NullPowerUpBehaviour.Instance);
        }

        private void BuildBehaviourSchedule()
        {
            _behaviourLevelSchedule = new Schedule<int, IPowerUpBehaviour>();
            // A null map leaves the schedule empty, so every lookup falls back to the null
            // behaviour.
            if (_message.powerUpBehavioursPerLevel != null)
            {
                foreach (var behaviourPerLevelEntry in _message.powerUpBehavioursPerLevel)
                {
                    var powerUpBehaviour = new PowerUpBehaviour(behaviourPerLevelEntry.Value);

                    // The map key is the charge level where this behaviour goes into the schedule.
                    _behaviourLevelSchedule.UpdateStepValue(behaviourPerLevelEntry.Key, powerUpBehaviour);
                }
            }
        }
    }
}
