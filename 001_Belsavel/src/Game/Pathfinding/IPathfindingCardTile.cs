/*
 * Disposable card tile with card and tile indexes, a prefab name, a hidden flag and a settable
 * inactive flag.
 */
using System;

namespace Belsavel.Game.Pathfinding
{
	public interface IPathfindingCardTile : IDisposable
	{
		int CardIndex { get; }
		int TileIndex { get; }
		string PrefabName { get; }
		bool IsHidden { get; }
		bool IsInactive { get; set; }
	}
}
