using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Currency;
using Belsavel.Rewards;

namespace Belsavel.Game
{
	/// <summary>
	/// The app's display values beside the registry: one per currency (keyed as a currency reward
	/// keys its display value), the sums display values use, and moving a reward's amount in and
	/// out of the display value under the reward's key while it is held back from the player's
	/// view.
	/// </summary>
	public static class DisplayValueRegistryExtensions
	{
		public static long AddLong(long a, long b)
		{
			return a + b;
		}

		public static int AddInt(int a, int b)
		{
			return a + b;
		}

		/// <summary>
		/// Registers each currency the currency manager knows, following the player's amount;
		/// none before the game context loader has set the manager.
		/// </summary>
		public static void RegisterDisplayValueForAllAvailableCurrencies()
		{
			ICurrencyManager manager = CurrencyManagerFactory.GetCurrencyManager();
			if (manager == null)
			{
				return;
			}
			foreach (ICurrency currency in manager.GetAvailableCurrencies())
			{
				RegisterCurrency(manager, currency.CurrencyId);
			}
		}

		public static void AddToDisplayValue(this IReward reward)
		{
			AdjustBy(reward, reward.Count());
		}

		public static void RemoveFromDisplayValue(this IReward reward)
		{
			AdjustBy(reward, -reward.Count());
		}

		/// <summary>
		/// A reward with no display value registered under its key changes nothing.
		/// </summary>
		private static void AdjustBy(IReward reward, int amount)
		{
			string key = reward.DisplayValueKey();
			IDisplayValue<long> longValue = DisplayValueRegistry.GetIDisplayValue<long>(key);
			if (longValue != null)
			{
				longValue.AdjustDisplayValue(amount);
				return;
			}
			IDisplayValue<int> intValue = DisplayValueRegistry.GetIDisplayValue<int>(key);
			if (intValue != null)
			{
				intValue.AdjustDisplayValue(amount);
			}
		}

		private static void RegisterCurrency(ICurrencyManager manager, int currencyId)
		{
			// One wrapper a currency, kept so the remover unsubscribes the one the adder made.
			Action<HashSet<int>> callback = null;
			Action<Action> adder = action =>
			{
				if (callback != null)
				{
					manager.OnUserCurrencyChanged -= callback;
				}
				callback = changedIds =>
				{
					if (changedIds.Contains(currencyId))
					{
						action();
					}
				};
				manager.OnUserCurrencyChanged += callback;
			};
			Action<Action> remover = action =>
			{
				manager.OnUserCurrencyChanged -= callback;
			};
			IDisplayValue<long> item = new DisplayValue<long>(() => manager.GetUserCurrency(currencyId).Amount, AddLong, adder, remover);
			DisplayValueRegistry.RegisterIDisplayValue<long>("CURRENCY_" + currencyId, item);
		}
	}
}
