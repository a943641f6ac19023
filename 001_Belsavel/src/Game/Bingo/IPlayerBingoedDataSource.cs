/*
 * Reports how many cards the player has bingoed.
 */
namespace Belsavel.Game.Bingo
{
    public interface IPlayerBingoedDataSource
    {
        int GetBingoedCardCount();
    }
}
