/*
 * Stands in for a card tile that reports card and tile index 0 and is neither hidden nor inactive.
 * One instance is shared from its first use.
 */
using Belsavel.Core;
using System;
namespace Belsavel.Game.Pathfinding
{
	public class NullPathfindingCardTile : IDisposable, IPathfindingCardTile
	{
		private static NullPathfindingCardTile _instance;
		public static NullPathfindingCardTile Instance
		{
			get
			{
	            if (_instance == null) {
	                _instance = new NullPathfindingCardTile();
	            }
	            return _instance;
			}
		}
		public bool IsInactive
		{
			get
			{
	            S8Debug.LogMethod();
	            return false;
			}
			// Writes are discarded, so IsInactive still reads false after it is set to true.
			set
			{
	            S8Debug.LogMethod();
			}
		}
		public int CardIndex
		{
			get
			{
	            S8Debug.LogMethod();
	            return 0;
			}
		}
		public int TileIndex
		{
			get
			{
	            S8Debug.LogMethod();
	            return 0;
			}
		}
		public bool IsHidden
		{
			get
			{
	            S8Debug.LogMethod();
	            return false;
			}
		}
		public string PrefabName
		{
			get
			{
	            S8Debug.LogMethod();
	            // Returns null here rather than an empty string, so a caller that uses it as a
	            // name gets null.
	            return null;
			}
		}
		public void Dispose()
		{
	        S8Debug.LogMethod();
		}
	}
}
