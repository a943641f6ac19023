using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Rewards;

namespace Belsavel.Currency
{
	/// <summary>
	/// Helpers for costs, rewards and amounts that hold a single currency, and lookups of a
	/// currency's name and image through the currency manager.
	/// </summary>
	public static class CurrencyExtensions
	{
		/// <summary>
		/// The first amount, or an amount of 0 in currency 0 when there is none.
		/// </summary>
		public static ICurrencyAmount GetSingularCurrencyAmount(this ICurrencyReward reward)
		{
			return First(reward == null ? null : reward.CurrencyAmounts);
		}

		public static ICurrencyAmount GetSingularCurrencyAmount(this ICurrencyCost cost)
		{
			return First(cost == null ? null : cost.CurrencyAmounts);
		}

		/// <summary>
		/// The amount of the given currency in the cost, or 0 of it when the cost has none.
		/// </summary>
		public static ICurrencyAmount GetCurrencyAmount(this ICurrencyCost cost, int currencyId)
		{
			ICurrencyAmount[] amounts = cost.CurrencyAmounts;
			for (int i = 0; amounts != null && i < amounts.Length; i++)
			{
				if (amounts[i].CurrencyId == currencyId)
				{
					return amounts[i];
				}
			}
			return new GameCurrencyAmount(currencyId, 0);
		}

		/// <summary>
		/// False for no reward at all (null or the null reward).
		/// </summary>
		public static bool IsValid(this ICurrencyReward reward)
		{
			return reward != null && !(reward is NullCurrencyReward);
		}

		public static bool ContainsCurrency(this ICurrencyReward reward, int currencyId)
		{
			return ContainsCurrency(reward.CurrencyAmounts, currencyId);
		}

		public static bool ContainsCurrency(this ICurrencyCost cost, int currencyId)
		{
			return ContainsCurrency(cost.CurrencyAmounts, currencyId);
		}

		static bool ContainsCurrency(ICurrencyAmount[] amounts, int currencyId)
		{
			for (int i = 0; amounts != null && i < amounts.Length; i++)
			{
				if (amounts[i].CurrencyId == currencyId)
				{
					return true;
				}
			}
			return false;
		}

		public static string GetCurrencyThumbnail(this ICurrencyAmount amount)
		{
			ICurrency currency = CurrencyManagerFactory.GetCurrencyManager().GetCurrency(amount.CurrencyId);
			return currency == null ? string.Empty : currency.Thumbnail;
		}

		public static string GetCurrencyName(this ICurrencyAmount amount)
		{
			ICurrency currency = CurrencyManagerFactory.GetCurrencyManager().GetCurrency(amount.CurrencyId);
			return currency == null ? string.Empty : currency.Name;
		}

		public static string GetSingularCurrencyThumbnail(this ICurrencyCost cost)
		{
			return cost.GetSingularCurrencyAmount().GetCurrencyThumbnail();
		}

		public static string GetSingularFormattedAmountString(this ICurrencyCost cost)
		{
			return cost.GetSingularFormattedAmountString("n0");
		}

		public static string GetSingularFormattedAmountString(this ICurrencyCost cost, string format)
		{
			return cost.GetSingularCurrencyAmount().Amount.ToString(format);
		}

		public static void AddHookToCurrencyAmounts(this ICurrencyCost cost, IHook<ICurrencyAmount, long> hook)
		{
			ICurrencyAmount[] amounts = cost.CurrencyAmounts;
			for (int i = 0; amounts != null && i < amounts.Length; i++)
			{
				amounts[i].AmountHookList.AddHook(hook);
			}
		}

		/// <summary>
		/// One applicable CurrencyReward for each amount of the reward.
		/// </summary>
		public static List<CurrencyReward> ConvertToCurrencyRewards(this ICurrencyReward reward)
		{
			var rewards = new List<CurrencyReward>();
			ICurrencyAmount[] amounts = reward == null ? null : reward.CurrencyAmounts;
			for (int i = 0; amounts != null && i < amounts.Length; i++)
			{
				rewards.Add(new CurrencyReward(amounts[i]));
			}
			return rewards;
		}

		static ICurrencyAmount First(ICurrencyAmount[] amounts)
		{
			if (amounts == null || amounts.Length == 0)
			{
				return new GameCurrencyAmount(0, 0);
			}
			return amounts[0];
		}
	}
}
