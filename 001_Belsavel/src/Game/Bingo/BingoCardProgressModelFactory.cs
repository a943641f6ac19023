/*
 * Builds a card's progress model by handing the same arguments to WinPatternModelFactory, which
 * holds the rules for choosing the model.
 */
using System.Collections.Generic;

namespace Belsavel.Game.Bingo
{
	public static class BingoCardProgressModelFactory
	{
		public static IBingoCardProgressModel MakeBingoCardProgressModel (
			int[] winPatternIds,
			Dictionary<int, ISpecialBingoTile> specialTiles,
			GameType gameType,
			IBingoCardController cardController)
		{
			return WinPatternModelFactory.MakeWinPatternModel (winPatternIds, specialTiles, gameType, cardController);
		}
	}
}
