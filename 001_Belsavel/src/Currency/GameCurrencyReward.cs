namespace Belsavel.Currency
{
	/// <summary>
	/// A reward of one or more currency amounts, all of which are granted.
	/// </summary>
	public class GameCurrencyReward : ICurrencyReward
	{
		public GameCurrencyReward(GameCurrencyAmountGroupMessage message)
		{
			CurrencyAmounts = GameCurrencyAmountList.FromMessage(message);
		}

		public GameCurrencyReward(int currencyId, long amount)
		{
			CurrencyAmounts = new ICurrencyAmount[] { new GameCurrencyAmount(currencyId, amount) };
		}

		GameCurrencyReward(ICurrencyAmount[] amounts)
		{
			CurrencyAmounts = amounts;
		}

		/// <summary>
		/// A missing message gives NullCurrencyReward.Instance.
		/// </summary>
		public static ICurrencyReward CreateGameCurrencyReward(GameCurrencyAmountGroupMessage message)
		{
			if (message == null)
			{
				return NullCurrencyReward.Instance;
			}
			return new GameCurrencyReward(message);
		}

		public ICurrencyAmount[] CurrencyAmounts { get; private set; }

		public ICurrencyReward AddReward(ICurrencyReward reward)
		{
			if (reward == null)
			{
				return this;
			}
			return new GameCurrencyReward(GameCurrencyAmountList.Combine(CurrencyAmounts, reward.CurrencyAmounts, 1));
		}
	}
}
