/*
 * Requires a fixed set of tile indices, the whitelist, to be daubed before the card wins. Progress
 * counts how many of the given daubed indices are on the whitelist, and the maximum is the
 * whitelist size. The card counts as one winning pattern when progress equals that size, and it
 * then reports the whitelist itself as the pattern set.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.LorreNo;

namespace Belsavel.Game.Bingo
{
	public class WinPatternModelWhiteList : IAutoDaubWinPatternContext, IBingoCardProgressModel, IWinPatternModel
	{
		private HashSet<int> _whiteListedIndices;
		public WinPatternModelWhiteList (IEnumerable<int> whiteListedIndices)
		{
			_whiteListedIndices = new HashSet<int> (whiteListedIndices);
		}

		public int CountWinningPatternsForIndices(int[] tileIndices)
		{
			return HasWinningPatternForIndices (tileIndices) ? 1 : 0;
		}

		public bool HasWinningPatternForIndices(int[] tileIndices)
		{
			int progress = GetCurrentProgress (tileIndices);
			return progress == _whiteListedIndices.Count;
		}

		public HashSet<int> GetWinningPatternsForIndices(int[] tileIndices)
		{
			if (!HasWinningPatternForIndices (tileIndices)) {
				return new HashSet<int> ();
			}

			return _whiteListedIndices;
		}

		public int GetMaxProgress ()
		{
			return _whiteListedIndices.Count;
		}

		public int GetCurrentProgress (int[] daubedTileIndices)
		{
			// Example: whitelist {2, 7, 11} and daubed [1, 2, 7] give progress 2 of 3, so there is
			// no win yet.
			return daubedTileIndices.Sum(tileIndex => _whiteListedIndices.Contains(tileIndex) ? 1 : 0);
		}
	}
}
