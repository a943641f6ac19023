/*
 * Protobuf group of currency amounts with a requireAll flag. It is built either from a single id
 * and amount, or by copying an ICurrencyCost or ICurrencyReward into fresh amount messages.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Currency
{
	public class GameCurrencyAmountGroupMessage : ProtobufMessage
	{
		public GameCurrencyAmountMessage[] currencyAmounts;
		/// <summary>
		/// Copied from ICurrencyCost.RequiresAll, or set to true for rewards and for groups built
		/// from a reward list.
		/// </summary>
		public bool requireAll;

		public GameCurrencyAmountGroupMessage()
		{
		}

		/// <summary>
		/// A group of one currency amount.
		/// </summary>
		public GameCurrencyAmountGroupMessage(int currencyId, long amount, bool requireAll = true)
		{
			// Holds a one-element array, for example currencyId 2 and amount 50 give a single
			// entry {2, 50}.
			this.currencyAmounts = new GameCurrencyAmountMessage[] { new GameCurrencyAmountMessage(currencyId, amount) };
			this.requireAll = requireAll;
		}

		public void InitializeFromICurrencyCost(ICurrencyCost cost)
		{
			requireAll = cost.RequiresAll;
			// Replaces any amounts already held. Each amount is copied, so the message shares no
			// objects with the cost.
			currencyAmounts = MakeAmounts(cost.CurrencyAmounts);
		}

		public void InitializeFromICurrencyReward(ICurrencyReward reward)
		{
			// Rewards have no RequiresAll of their own, so the flag is forced to true.
			requireAll = true;
			currencyAmounts = MakeAmounts(reward.CurrencyAmounts);
		}

		static GameCurrencyAmountMessage[] MakeAmounts(ICurrencyAmount[] amounts)
		{
			if (amounts == null)
			{
				// A null source gives an empty array, so currencyAmounts is never left null by the
				// two Initialize methods.
				return new GameCurrencyAmountMessage[0];
			}
			GameCurrencyAmountMessage[] result = new GameCurrencyAmountMessage[amounts.Length];
			for (int i = 0; i < amounts.Length; i++)
			{
				result[i] = new GameCurrencyAmountMessage(amounts[i].CurrencyId, amounts[i].Amount);
			}
			return result;
		}
	}
}
