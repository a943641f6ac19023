/*
 * Subtype of BingoCalledEvent that adds no members and passes both constructor arguments
 * unchanged.
 */
namespace Belsavel.Game.Bingo
{
    public class PlayerBingoCalledEvent : BingoCalledEvent
    {
        public PlayerBingoCalledEvent(int index, int bingosLeft)
            : base(index, bingosLeft)
        {
        }
    }
}
