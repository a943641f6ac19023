/*
 * Turns a currency group message into amount objects and merges two amount arrays into one;
 * GameCurrencyCost and GameCurrencyReward use these when built from messages and when costs or
 * rewards are added or multiplied.
 */
using System.Collections.Generic;

namespace Belsavel.Currency
{
	/// <summary>
	/// Builds and combines the amount arrays of costs and rewards.
	/// </summary>
	static class GameCurrencyAmountList
	{
		public static ICurrencyAmount[] FromMessage(GameCurrencyAmountGroupMessage message)
		{
			if (message == null || message.currencyAmounts == null)
			{
				// A missing message or array gives an empty array rather than null.
				return new ICurrencyAmount[0];
			}
			var amounts = new ICurrencyAmount[message.currencyAmounts.Length];
			for (int i = 0; i < amounts.Length; i++)
			{
				amounts[i] = new GameCurrencyAmount(message.currencyAmounts[i].currencyId, message.currencyAmounts[i].amount);
			}
			return amounts;
		}

		/// <summary>
		/// Sums amounts of the same currency, keeping the order in which each currency first appears.
		/// </summary>
		public static ICurrencyAmount[] Combine(ICurrencyAmount[] first, ICurrencyAmount[] second, long multiplier)
		{
			var order = new List<int>();
			var sums = new Dictionary<int, long>();
			AddAll(first, multiplier, order, sums);
			// The multiplier scales both arrays; MultiplyCost passes null as second, so only its
			// own amounts are scaled.
			AddAll(second, multiplier, order, sums);
			var result = new ICurrencyAmount[order.Count];
			for (int i = 0; i < order.Count; i++)
			{
				result[i] = new GameCurrencyAmount(order[i], sums[order[i]]);
			}
			return result;
		}

		static void AddAll(ICurrencyAmount[] amounts, long multiplier, List<int> order, Dictionary<int, long> sums)
		{
			if (amounts == null)
			{
				return;
			}
			for (int i = 0; i < amounts.Length; i++)
			{
				int id = amounts[i].CurrencyId;
				if (!sums.ContainsKey(id))
				{
					order.Add(id);
					sums[id] = 0;
				}
				// Example: first [(1,5)], second [(2,3),(1,2)], multiplier 1 gives [(1,7),(2,3)].
				sums[id] += amounts[i].Amount * multiplier;
			}
		}
	}
}
