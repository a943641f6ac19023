/*
 * Event signature passing a card controller together with one tile's data.
 */
namespace Belsavel.Game.Bingo
{
    public delegate void BingoCardControllerTileEvent(IBingoCardController cardController, IBingoTileData tileData);
}
