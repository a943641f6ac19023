/*
 * Pairs a power-up id with a quantity and converts between that pair and PowerUpQuantityMessage,
 * either one at a time or for a whole list.
 */
#region using directives

using System.Collections.Generic;

using Belsavel.Core;
using Belsavel.Game.Items;
using Belsavel.Items;
using Belsavel.Currency;

#endregion

namespace Belsavel.Game.PowerUps
{
    public class PowerUpQuantity
    {
        public int PowerUpId { get; private set; }

        public int Quantity { get; private set; }

        public PowerUpQuantity(int powerUpId, int quantity)
        {
            PowerUpId = powerUpId;
            Quantity = quantity;
        }

        /// <summary>
        /// Copies both fields from the message as given, with no range check.
        /// </summary>
        public PowerUpQuantity(PowerUpQuantityMessage message)
        {
            Quantity = message.quantity;
            PowerUpId = message.powerUpId;
        }

        /// <summary>
        /// Builds one message per entry, keeping list order. An empty list gives an empty array.
        /// </summary>
        public static PowerUpQuantityMessage[] MakeMessagesWithPowerUpQuantities(IList<PowerUpQuantity> powerUpQuantities)
        {
            PowerUpQuantityMessage[] messages = new PowerUpQuantityMessage[powerUpQuantities.Count];
            for (int i = 0; i < powerUpQuantities.Count; i++)
            {
                messages[i] = new PowerUpQuantityMessage(powerUpQuantities[i].PowerUpId, powerUpQuantities[i].Quantity);
            }

            return messages;
        }

        public PowerUpQuantityMessage MakeItemQuantityMessage()
        {
            return new PowerUpQuantityMessage(PowerUpId, Quantity);
        }
    }
}
