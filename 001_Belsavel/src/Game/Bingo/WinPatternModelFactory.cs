/*
 * Picks the win model a card uses, checking the options in a fixed order. WinDaub special tiles
 * come first and produce a whitelist of their keys. Next, a positive WinDaubCount selects the
 * daub-any-tile model, and then a pathfinding game type selects the pathfinding model. Only when
 * none of these apply are standard patterns loaded by the given ids.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.LorreNo;

namespace Belsavel.Game.Bingo
{
	public static class WinPatternModelFactory
	{
		public static IWinPatternModel MakeWinPatternModel (int[] winPatternIds,
		                                        Dictionary<int, ISpecialBingoTile> specialTiles,
			                                    GameType gameType,
			                                    IBingoCardController cardController)
		{
			List<int> winTileIndices = GetWinDaubTileIndices (specialTiles);
			if (!winTileIndices.IsEmpty ()) {
				return new WinPatternModelWhiteList (winTileIndices);
			}

			if (gameType.WinDaubCount > 0) {
				return new WinPatternModelDaubAnyTile (gameType.WinDaubCount);
			}

			if (gameType.IsPathfinding) {
				return new WinPatternModelPathfinding (cardController);
			}

			WinPatternMap winPatterns = GameContextModel<WinPatternListMessage,WinPatternList>.Instance.LoadByIdList (winPatternIds, WinPatternType.StandardBingo);
			return new WinPatternModel (winPatterns);
		}

		private static List<int> GetWinDaubTileIndices(Dictionary<int, ISpecialBingoTile> specialTiles)
		{
			// Keeps the keys of the entries whose special tile id equals WinDaub.
			return specialTiles.GetWhereEnumerable(kvp => kvp.Value.SpecialTileId == (int)SpecialTileType.WinDaub).Select(kvp => kvp.Key);
		}
	}
}
