/*
 * Tells real tile data apart from the NullBingoTile placeholder by exact type.
 */
namespace Belsavel.Game.Bingo
{
public static class BingoTileDataExtensions
{
    public static bool IsValid(this IBingoTileData tileData)
    {
        return tileData.GetType() != typeof(NullBingoTile);
    }
}

}   // end namespace
