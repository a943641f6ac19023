using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.Game.Bingo
{
	/// <summary>
	/// Power-up uses in one game: power-up id to a count of uses at each charge level.
	/// </summary>
	public class PowerUpLevelCountMap : Dictionary<int, CountMap<int>>
	{
		public void Increment(int powerUpId, int level)
		{
			CountMap<int> levels;
			if (!TryGetValue(powerUpId, out levels))
			{
				levels = new CountMap<int>();
				this[powerUpId] = levels;
			}
			levels.Increment(level);
		}

		/// <summary>
		/// Replaces the contents with a copy of other, so later uses in other do not show here.
		/// </summary>
		public void CopyFrom(PowerUpLevelCountMap other)
		{
			Clear();
			foreach (KeyValuePair<int, CountMap<int>> pair in other)
			{
				CountMap<int> levels = new CountMap<int>();
				foreach (KeyValuePair<int, int> level in pair.Value)
				{
					for (int i = 0; i < level.Value; i++)
					{
						levels.Increment(level.Key);
					}
				}
				this[pair.Key] = levels;
			}
		}
	}
}
