/*
 * Disposable tile delegate with hooks for when a tile is instantiated and for tile data about to
 * be correctly daubed.
 */
using System;

using Belsavel.Game.Bingo;

namespace Belsavel.Game.Pathfinding
{
	public interface IPathfindingBingoTileDelegate : IDisposable
	{
		void HandleTileInstantiated (IBingoTile bingoTile);
		void HandleTileWillBeCorrectlyDaubed (IBingoTileData tileData);		
	}
}
