using Belsavel.Core;

namespace Belsavel.Game
{
	/// <summary>
	/// How many cards a player may play at each level, from the "CardCapSchedule" game-context
	/// data: a map of level to cap, where a cap holds from its level up to the next listed level.
	/// Below the first listed level, or with no schedule, one card is allowed.
	/// </summary>
	public class CardCapSchedule : GameContextModel<CardCapScheduleMessage, CardCapSchedule>, ICardCapSchedule
	{
		private const int kDefaultCardCap = 1;

		public int GetCardCap(int level)
		{
			int cap = kDefaultCardCap;
			int capLevel = int.MinValue;
			if (Data == null || Data.cardCapSchedule == null)
			{
				return cap;
			}
			foreach (var entry in Data.cardCapSchedule.data)
			{
				if (entry.Key <= level && entry.Key > capLevel)
				{
					capLevel = entry.Key;
					cap = entry.Value;
				}
			}
			return cap;
		}
	}
}
