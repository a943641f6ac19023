/*
 * Supplies a bingo button's game type name and its current and maximum progress.
 */
namespace Belsavel.Game.Bingo
{
    public interface IBingoButtonDataSource
    {
        string GameTypeName { get; }
        int CurrentProgress { get; }
        int MaxProgress { get; }
    }
}
