/*
 * Stands in for a character tile on a pathfinding card and gives fixed, inert answers. Ids and
 * indices read 0, no path is pending, no tile counts as reached, and queued paths are dropped. Its
 * related tile and controller come from the other null singletons, so callers can follow those
 * properties without null checks. One shared instance is built on the first read of Instance and
 * reused after that.
 */
using Belsavel.Core;
using Belsavel.Game.Pathfinding;
using System;
using System.Collections.Generic;
using Belsavel.Game.Bingo;
namespace Belsavel.Game.Pathfinding
{
	public class NullPathfindingCardCharacterTile : IDisposable, IPathfindingCardCharacterTile
	{
		private static NullPathfindingCardCharacterTile _instance;
		/// <summary>
		/// Starts with an empty handler, so the delegate is not null even after every subscriber is
		/// removed; nothing in this class raises it.
		/// </summary>
		private event PathfindingCharacterArrivedToTargetEvent _characterArrivedToTarget = delegate(IPathfindingCardCharacterTile a, IPathfindingCardTargetTile b)
		{
		};
		public event PathfindingCharacterArrivedToTargetEvent CharacterArrivedToTarget
		{
			add
			{
				this._characterArrivedToTarget += value;
			}
			remove
			{
				this._characterArrivedToTarget -= value;
			}
		}
		public static NullPathfindingCardCharacterTile Instance
		{
			get
			{
	            if (_instance == null) {
	                _instance = new NullPathfindingCardCharacterTile();
	            }
	            return _instance;
			}
		}
		public int CharacterTileId
		{
			get
			{
	            S8Debug.LogMethod();
	            return 0;
			}
		}
		public int CurrentTileIndex
		{
			get
			{
	            S8Debug.LogMethod();
	            return 0;
			}
		}
		public bool IsPathPending
		{
			get
			{
	            S8Debug.LogMethod();
	            return false;
			}
		}
		public IEnumerable<IntVector2> PathTaken
		{
			get
			{
	            S8Debug.LogMethod();
				// Builds a new empty list on each read, so a caller that changes it does not
				// affect later reads.
				return new List<IntVector2>();
			}
		}
		public IPathfindingCardTile PathfindingCardTile
		{
			get
			{
	            S8Debug.LogMethod();
				return NullPathfindingCardTile.Instance;
			}
		}
		public IPathfindingCharacterController CharacterController
		{
			get
			{
	            S8Debug.LogMethod();
	            return NullPathfindingCharacterController.Instance;
			}
		}
		/// <summary>
		/// Ignores the target, the path and the index range, so IsPathPending stays false
		/// afterwards.
		/// </summary>
		public void QueuePath(IBingoTileData targetTile, PathfindingCharacterPath path, int startIndex, int endIndex)
		{
	        S8Debug.LogMethod();
		}
		public bool HasReachedTile(int targetTileId)
		{
	        S8Debug.LogMethod();
	        return false;
		}
		public void HandleCharacterArrived(IPathfindingCardCharacterTile characterTile)
		{
	        S8Debug.LogMethod();
		}
		public void Dispose()
		{
	        S8Debug.LogMethod();
		}
	}
}
