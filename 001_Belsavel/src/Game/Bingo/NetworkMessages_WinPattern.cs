/*
 * WinPattern pairs a pattern id with its tile indices, built either from raw values or from a
 * WinPatternMessage, and WinPatternMap keys these patterns by id. The indexer reads and writes the
 * map directly, while LoadById returns a placeholder pattern instead of failing when the id is
 * absent.
 */
namespace Belsavel.Game.Bingo
{
	using System;
	using System.Collections.Generic;

	public struct WinPattern
	{
		/// <summary>
		/// The this() call initialises the struct before its auto-properties are assigned, which
		/// older C# compilers require.
		/// </summary>
		public WinPattern(int winPatternId, Int32[] tileIndices) : this()
		{
			WinPatternId = winPatternId;
			TileIndices = tileIndices;
		}

		public WinPattern(WinPatternMessage message) : this()
		{
			TileIndices = message.tileIndices;
			WinPatternId = message.winPatternId;
		}

		public Int32 WinPatternId { get; private set; }

		public Int32 [] TileIndices { get; private set; }
	}

	public class WinPatternMap
	{
		private Dictionary<int, WinPattern> _map;

		public WinPatternMap()
		{
			_map = new Dictionary<int, WinPattern>();
		}

		public WinPatternMap(Dictionary<int, int[]> winPatterns)
		{
			_map = new Dictionary<int, WinPattern>();
			foreach (var kvp in winPatterns)
			{
				// The dictionary key is also used as the pattern id, so an entry's key and
				// WinPatternId always match. The tile array is stored by reference.
				_map[kvp.Key] = new WinPattern(kvp.Key, kvp.Value);
			}
		}

		public IEnumerable<WinPattern> WinPatterns
		{
			get
			{
				return _map.Values;
			}
		}

		public WinPattern this[int index]
		{
			// Getting an absent id throws KeyNotFoundException. Setting adds the entry or replaces
			// an existing one.
			get { return _map[index]; } 
			set { _map[index] = value; }
		}

		public int Count
		{
			get
			{
				return _map.Count;
			}
		}

		public bool ContainsKey(int winPatternId)
		{
			return _map.ContainsKey(winPatternId);
		}

		public WinPattern LoadById(int winPatternId)
		{
			if(!ContainsKey(winPatternId))
			{
				// An unknown id yields id 0 with an empty tile array rather than an exception.
				return new WinPattern(0, new int[0]);
			}

			return _map[winPatternId];
		}

		public void Clear()
		{
			_map.Clear();
		}
	}
}
