using Belsavel.Game.Bingo;

namespace Belsavel.Game.Pathfinding
{
	/// <summary>
	/// Registers the card's character on its starting tile once the tile is made, and takes it
	/// off the registry when the tile goes, putting it back on its start tile for the next game.
	/// </summary>
	public class PathfindingCharacterBingoTileDelegate : IPathfindingBingoTileDelegate
	{
		private readonly IPathfindingCardCharacterTile _characterTile;

		public PathfindingCharacterBingoTileDelegate(IPathfindingCardCharacterTile characterTile)
		{
			_characterTile = characterTile;
		}

		public void HandleTileInstantiated(IBingoTile bingoTile)
		{
			PathfindingRegistry.RegisterCharacterTile(_characterTile, bingoTile.Index);
		}

		public void HandleTileWillBeCorrectlyDaubed(IBingoTileData tileData)
		{
		}

		public void Dispose()
		{
			PathfindingRegistry.UnregisterCharacterTile(_characterTile);
			_characterTile.Dispose();
		}
	}
}
