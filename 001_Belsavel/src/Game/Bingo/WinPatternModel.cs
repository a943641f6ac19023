/*
 * Decides which standard win patterns a set of daubed tiles completes by comparing bitmasks. Each
 * pattern's tile indices are folded into one int at construction, and every query folds the daubed
 * indices the same way. A pattern is complete when all of its bits are present in the tile mask.
 * GetWinningPatternsCompletedByTileIndex also reports which completed patterns contain a given
 * tile and whether every pattern is complete, returning that answer in
 * SetTileIndexWinPatternResult.
 */
using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.Game.Bingo
{
	public class WinPatternModel : IAutoDaubWinPatternContext, IBingoCardProgressModel, IWinPatternModel
	{
		private WinPatternMap _winPatterns;
		private Dictionary<int, int> _winPatternMasks;

		public WinPatternModel(WinPatternMap winPatterns)
		{
			_winPatternMasks = GetWinPatternMasks (winPatterns);
			_winPatterns = winPatterns;
		}

		public bool HasWinningPatternForIndices(int[] tileIndices)
		{
			return CountWinningPatternsForIndices (tileIndices) > 0;
		}

		public int CountWinningPatternsForIndices(int[] tileIndices)
		{
			HashSet<int> winPatterns = GetWinningPatternsForIndices (tileIndices);
			return winPatterns.Count;
		}

		public HashSet<int> GetWinningPatternsForIndices(int[] tileIndices)
		{
			int tileMask = GetMaskForTileIndices (tileIndices);
			return GetWinningPatternsForTileMask (tileMask);
		}

		public HashSet<int> GetWinningPatternsForTileMask(int tileMask)
		{
			HashSet<int> winPatterns = new HashSet<int> ();
			foreach (KeyValuePair<int, int> keyValue in _winPatternMasks) {
				int winPatternMask = keyValue.Value;
				// Example: pattern {0,1,2} has mask 7; tile mask 15 gives 15 & 7 = 7, so the
				// pattern wins, while tile mask 5 gives 5 and it does not. A pattern with no
				// indices has mask 0 and always matches.
				if ((winPatternMask & tileMask) == winPatternMask){
					winPatterns.Add(keyValue.Key);
				}
			}

			return winPatterns;
		}

		public SetTileIndexWinPatternResult GetWinningPatternsCompletedByTileIndex(int tileMask, int tileIndex)
		{
			SetTileIndexWinPatternResult result = new SetTileIndexWinPatternResult();

			foreach (KeyValuePair<int, int> keyValue in _winPatternMasks) {
				int winPatternMask = keyValue.Value;
				bool tileMaskHasPattern = (winPatternMask & tileMask) == winPatternMask;
				// C# uses only the low 5 bits of an int shift count, so this shift agrees with the
				// & 31 applied when the masks are built.
				bool tilePatternHasIndex = ((1 << tileIndex) & winPatternMask) > 0;

				if (tileMaskHasPattern){
					if(tilePatternHasIndex) {
						result.WinPatternsCompletedByTile[keyValue.Key] = _winPatterns[keyValue.Key];
					}
				}

				if (tileMaskHasPattern){
					result.TotalCompletedWinPatterns++;
				}
			}

			// True only when every loaded pattern is complete; with no patterns loaded, 0 == 0
			// also makes it true.
			result.IsCollectionComplete = result.TotalCompletedWinPatterns == _winPatternMasks.Count;

			return result;
		}

		private int GetMaskForTileIndices(int[] tileIndices)
		{
			// A null array gives an empty mask, which completes only patterns with no indices.
			if (tileIndices == null) {
				return 0;
			}

			int tileMask = 0;
			for (int ii = 0; ii < tileIndices.Length; ii++) {
				// An int has only bit positions 0 to 31, and & 31 makes index 32 share bit 0 with
				// index 0.
				int tileMaskFlag = 1 << (tileIndices[ii] & 31);
				tileMask = tileMask | tileMaskFlag;
			}

			return tileMask;
		}

		private Dictionary<int, int> GetWinPatternMasks(WinPatternMap winPatterns)
		{
			Dictionary<int, int> winPatternMasks = new Dictionary<int, int> ();
			foreach (WinPattern winPattern in winPatterns.WinPatterns) {
				int[] tileIndices = winPattern.TileIndices;
				int mask = GetMaskForTileIndices (tileIndices);
				// If a WinPatternId repeats, its later mask overwrites the earlier one.
				winPatternMasks [winPattern.WinPatternId] = mask;
			}

			return winPatternMasks;
		}

		public int GetMaxProgress()
		{
			return 0;
		}

		public int GetCurrentProgress(int[] daubedTileIndices)
		{
			return 0;
		}
	}

	public struct SetTileIndexWinPatternResult
	{
		private WinPatternMap _winPatternsCompletedByTile;

		public WinPatternMap WinPatternsCompletedByTile
		{
			get {
				// A default struct has no map, so the getter creates one on first read; only the
				// struct copy that performs that read keeps it.
				if (_winPatternsCompletedByTile == null) {
					_winPatternsCompletedByTile = new WinPatternMap();
				}

				return _winPatternsCompletedByTile;
			}

			set {
				_winPatternsCompletedByTile = value;
			}
		}
		public int TotalCompletedWinPatterns { get; set; }
		public bool IsCollectionComplete { get; set; }
	}
}
