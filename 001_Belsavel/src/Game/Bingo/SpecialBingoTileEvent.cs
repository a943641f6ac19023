/*
 * Event signature passing a tile's data with a special tile.
 */
namespace Belsavel.Game.Bingo
{
    public delegate void SpecialBingoTileEvent(IBingoTileData bingoTileData, ISpecialBingoTile specialTile);
}
