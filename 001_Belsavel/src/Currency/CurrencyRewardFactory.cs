/*
 * Converts in both directions between CurrencyReward lists and GameCurrencyAmountGroupMessage,
 * copying each currency id and amount in order.
 */
using System.Collections.Generic;
using Belsavel.Rewards;

namespace Belsavel.Currency
{
	/// <summary>
	/// Converts between currency reward lists and their message form.
	/// </summary>
	public static class CurrencyRewardFactory
	{
		public static GameCurrencyAmountGroupMessage MakeCurrencyAmountGroupMessage(List<CurrencyReward> rewards)
		{
			var message = new GameCurrencyAmountGroupMessage();
			// A group built from rewards is always marked requireAll.
			message.requireAll = true;
			// A null list gives an empty array, not a null one, so the loop runs zero times.
			message.currencyAmounts = new GameCurrencyAmountMessage[rewards == null ? 0 : rewards.Count];
			for (int i = 0; i < message.currencyAmounts.Length; i++)
			{
				message.currencyAmounts[i] = new GameCurrencyAmountMessage(rewards[i].CurrencyId, rewards[i].Amount);
			}
			return message;
		}

		public static List<IReward> MakeCurrencyRewards(GameCurrencyAmountGroupMessage message)
		{
			var rewards = new List<IReward>();
			// A null message or a null amount array yields an empty list instead of throwing.
			for (int i = 0; message != null && message.currencyAmounts != null && i < message.currencyAmounts.Length; i++)
			{
				rewards.Add(new CurrencyReward(message.currencyAmounts[i].currencyId, message.currencyAmounts[i].amount));
			}
			return rewards;
		}
	}
}
