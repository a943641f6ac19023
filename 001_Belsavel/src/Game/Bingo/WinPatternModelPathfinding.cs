/*
 * Bases a card's win state on the pathfinding game instead of on its daubed tiles. Progress and
 * its maximum come from PathfindingGameManager, looked up by the controller's card index, so the
 * index arrays passed in are used only as the returned pattern set. The card wins when the
 * displayed progress reaches the maximum.
 */
using System.Collections.Generic;
using Belsavel.Game.Bingo;
using Belsavel.Game.Pathfinding;

namespace Belsavel.Game.Bingo
{
	public class WinPatternModelPathfinding : IAutoDaubWinPatternContext, IBingoCardProgressModel, IWinPatternModel
	{
		private IBingoCardController _cardController;
		public WinPatternModelPathfinding (IBingoCardController cardController)
		{
			_cardController = cardController;
		}

		public int GetMaxProgress ()
		{
			return PathfindingGameManager.GetMaxProgress (_cardController.CardIndex);
		}

		public int GetCurrentProgress (int[] daubedTileIndices)
		{
			return PathfindingGameManager.GetDisplayProgress (_cardController.CardIndex);
		}

		public bool HasWinningPatternForIndices(int[] indices)
		{
			return GetCurrentProgress(indices) >= GetMaxProgress();
		}

		public HashSet<int> GetWinningPatternsForIndices(int[] tileIndices)
		{
			if(HasWinningPatternForIndices(tileIndices)) {
				return new HashSet<int>(tileIndices);
			}

			return new HashSet<int>();
		}

		public int CountWinningPatternsForIndices(int[] tileIndices)
		{
			return HasWinningPatternForIndices(tileIndices) ? 1 : 0;
		}
	}
}
