/*
 * Treats a card as won once enough tiles are daubed, no matter which ones. Progress is the number
 * of daubed indices clamped between zero and the required count. The card has at most one winning
 * pattern, and that pattern is reported as the set of the daubed indices themselves.
 */
using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.Game.Bingo
{
	public class WinPatternModelDaubAnyTile : IAutoDaubWinPatternContext, IBingoCardProgressModel, IWinPatternModel
	{
		private int _daubsRequired;

		public WinPatternModelDaubAnyTile(int daubsRequired)
		{
			_daubsRequired = daubsRequired;
		}

		public int CountWinningPatternsForIndices(int[] tileIndices)
		{
			return HasWinningPatternForIndices (tileIndices) ? 1 : 0;
		}

		public bool HasWinningPatternForIndices(int[] tileIndices)
		{
			return GetCurrentProgress (tileIndices) >= _daubsRequired;
		}

		public HashSet<int> GetWinningPatternsForIndices (int[] tileIndices)
		{
			if(!HasWinningPatternForIndices(tileIndices)) {
				return new HashSet<int>();
			}

			return new HashSet<int>(tileIndices);
		}

		public int GetMaxProgress ()
		{
			return _daubsRequired;
		}

		public int GetCurrentProgress (int[] daubedTileIndices)
		{
			int progress = daubedTileIndices.Length;
			int maxProgress = GetMaxProgress ();
			// Example: with 5 required, 7 indices give progress 5 and a win, while 3 indices give
			// 3 and no win.
			return MathUtils.Clamp (progress, 0, maxProgress);
		}
	}
}
