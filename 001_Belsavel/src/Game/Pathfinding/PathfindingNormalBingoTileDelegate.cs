using Belsavel.Game.Bingo;

namespace Belsavel.Game.Pathfinding
{
	/// <summary>
	/// The delegate of a pathfinding tile that holds neither a character nor a target.
	/// </summary>
	public class PathfindingNormalBingoTileDelegate : IPathfindingBingoTileDelegate
	{
		public void HandleTileInstantiated(IBingoTile bingoTile)
		{
		}

		public void HandleTileWillBeCorrectlyDaubed(IBingoTileData tileData)
		{
		}

		public void Dispose()
		{
		}
	}
}
