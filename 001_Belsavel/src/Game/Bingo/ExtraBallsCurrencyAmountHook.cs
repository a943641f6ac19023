/*
 * Raises an extra-balls currency amount each time the offer is shown again in the current room's
 * game.
 */
using UnityEngine;
using Belsavel.Core;
using Belsavel.Game;
using Belsavel.Game.ChangeEvents;
using Belsavel.Currency;
using Belsavel.Rewards;
using Belsavel.Core.ChangeEvents;

namespace Belsavel.Game.Bingo
{
public class ExtraBallsCurrencyAmountHook : IHook<ICurrencyAmount, long>
{
    public ExtraBallsCurrencyAmountHook()
    {
    }

    public long GetValue(ICurrencyAmount target, long baseValue)
    {
        var bingoGameStats = BingoGameStats.CurrentInstance;
        var room = GameContextModel<RoomListMessage, RoomList>.Instance.LoadById(bingoGameStats.RoomId);
        // For example, base 10, show count 3 and increment 5 give 10 + 2 × 5 = 20. A show count of
        // 0 or 1 leaves the base unchanged.
        return baseValue + Mathf.Max(BingoGameStats.CurrentInstance.ExtraBallsUpsellShowCount - 1, 0) * room.BuyMoreBallsFavorCostIncrement;
    }
}
}
