/*
 * Raises an instant power-up price with each purchase in the game: the base value plus the room's
 * increment times the purchase count, with negative counts treated as 0. Base 10, increment 5 and
 * two purchases give 20.
 */
using Belsavel.Core;
using Belsavel.Currency;
using Belsavel.Game.Bingo;
using UnityEngine;

namespace Belsavel.Game.Bingo
{
    public class InstantPowerUpCurrencyAmountHook : IHook<ICurrencyAmount, long>
    {
        public long GetValue(ICurrencyAmount target, long baseValue)
        {
            BingoGameStats gameStats = BingoGameStats.CurrentInstance;
            IRoom room = GameContextModel<RoomListMessage, RoomList>.Instance.LoadById(gameStats.RoomId);
            return baseValue + Mathf.Max(BingoGameStats.CurrentInstance.InstantBoostPurchaseCount, 0) * room.BuyInstantBoostCostIncrement;
        }
    }
}
