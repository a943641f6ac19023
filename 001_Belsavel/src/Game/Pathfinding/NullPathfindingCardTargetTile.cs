/*
 * Stands in for a target tile and gives fixed, inert answers. Its id, current capacity and
 * capacity all read 0, and arrivals are ignored. One shared instance is built on the first read of
 * Instance and returned after that.
 */
using Belsavel.Core;
using System;
namespace Belsavel.Game.Pathfinding
{
	public class NullPathfindingCardTargetTile : IDisposable, IPathfindingCardTargetTile
	{
		private static NullPathfindingCardTargetTile _instance;
		/// <summary>
		/// The empty starting handler keeps the delegate non-null; subscribers are stored but never
		/// called here.
		/// </summary>
		private event Action<IPathfindingCardCharacterTile> _characterArrivedToTarget = delegate(IPathfindingCardCharacterTile a)
		{
		};
		public event Action<IPathfindingCardCharacterTile> CharacterArrivedToTarget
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
		public static NullPathfindingCardTargetTile Instance
		{
			get
			{
	            if (_instance == null) {
	                _instance = new NullPathfindingCardTargetTile();
	            }
	            return _instance;
			}
		}
		public int TargetTileId
		{
			get
			{
	            S8Debug.LogMethod();
	            return 0;
			}
		}
		public int CurrentCapacity
		{
			get
			{
	            S8Debug.LogMethod();
	            return 0;
			}
		}
		public int Capacity
		{
			get
			{
	            S8Debug.LogMethod();
	            return 0;
			}
		}
		public IPathfindingCardTile PathfindingCardTile
		{
			get
			{
	            S8Debug.LogMethod();
				// Returns the null card tile rather than null, so chained property reads keep
				// working.
				return NullPathfindingCardTile.Instance;
			}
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
