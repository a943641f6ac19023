/*
 * Exposes the fields of a PowerUpBehaviourMessage through the read-only properties of
 * IPowerUpBehaviour.
 */
#region using directives
using Belsavel.Game.PowerUp;
#endregion

namespace Belsavel.Game.PowerUps
{
    public class PowerUpBehaviour : IPowerUpBehaviour
    {
        /// <summary>
        /// This message is the sole state. Every getter reads the matching field of this message
        /// when it is called, with no conversion and no checks.
        /// </summary>
        PowerUpBehaviourMessage _message;

        public PowerUpBehaviour(PowerUpBehaviourMessage message)
        {
            _message = message;
        }

        public int Amount
        {
            get { return _message.amount; }
        }

        public int CardCount
        {
            get { return _message.cardCount; }
        }

        public float CardMultiplier
        {
            get { return _message.cardMultiplier; }
        }

        public string BehaviourName
        {
            get { return _message.behaviour; }
        }

        public int SpecialTileId
        {
            get { return _message.specialTileId; }
        }


    }
}
