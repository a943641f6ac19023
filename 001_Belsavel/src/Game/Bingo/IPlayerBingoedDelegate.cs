/*
 * Events for the player bingoing one card, passing an int, and all cards.
 */
using System;

namespace Belsavel.Game.Bingo
{
    public interface IPlayerBingoedDelegate
    {
        event Action<int> PlayerBingoedCard;
        event Action PlayerBingoedAllCards;
    }
}
