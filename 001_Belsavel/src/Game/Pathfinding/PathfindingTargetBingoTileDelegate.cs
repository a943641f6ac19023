using Belsavel.Game.Bingo;

namespace Belsavel.Game.Pathfinding
{
	/// <summary>
	/// Registers the card's target once its tile is made, and takes it off the registry when the
	/// tile goes, emptied and active again for the next game.
	/// </summary>
	public class PathfindingTargetBingoTileDelegate : IPathfindingBingoTileDelegate
	{
		private readonly IPathfindingCardTargetTile _targetTile;

		public PathfindingTargetBingoTileDelegate(IPathfindingCardTargetTile targetTile)
		{
			_targetTile = targetTile;
		}

		public void HandleTileInstantiated(IBingoTile bingoTile)
		{
			PathfindingRegistry.RegisterTargetTile(_targetTile);
		}

		public void HandleTileWillBeCorrectlyDaubed(IBingoTileData tileData)
		{
		}

		public void Dispose()
		{
			PathfindingRegistry.UnregisterTargetTile(_targetTile);
			_targetTile.Dispose();
		}
	}
}
