/*
 * Win pattern model that also serves auto-daub checks and card progress, and counts or lists
 * winning patterns for tile indices.
 */
using System.Collections.Generic;
using Belsavel.Game.Bingo;

namespace Belsavel.Game.Bingo
{
    public interface IWinPatternModel : IAutoDaubWinPatternContext, IBingoCardProgressModel
    {
        int CountWinningPatternsForIndices(int[] tileIndices);
        HashSet<int> GetWinningPatternsForIndices(int[] tileIndices);
    }
}
