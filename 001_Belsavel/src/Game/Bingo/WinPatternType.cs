/*
 * Kinds of win pattern, with fixed values for standard bingo and collection.
 */
namespace Belsavel.Game.Bingo
{
    public enum WinPatternType
    {
        StandardBingo = 0, 
        Collection    = 1,
    }
}
