namespace Belsavel.Currency
{
	/// <summary>
	/// A price in one or more currencies. With RequiresAll every amount is paid; otherwise the
	/// buyer pays in one currency of his choice.
	/// </summary>
	public class GameCurrencyCost : ICurrencyCost
	{
		public GameCurrencyCost(GameCurrencyAmountGroupMessage message)
		{
			RequiresAll = message == null || message.requireAll;
			CurrencyAmounts = GameCurrencyAmountList.FromMessage(message);
		}

		public GameCurrencyCost(int currencyId, long amount) : this(currencyId, amount, true)
		{
		}

		public GameCurrencyCost(int currencyId, long amount, bool requiresAll)
		{
			RequiresAll = requiresAll;
			CurrencyAmounts = new ICurrencyAmount[] { new GameCurrencyAmount(currencyId, amount) };
		}

		GameCurrencyCost(ICurrencyAmount[] amounts, bool requiresAll)
		{
			RequiresAll = requiresAll;
			CurrencyAmounts = amounts;
		}

		/// <summary>
		/// A missing message gives NullCurrencyCost.Instance.
		/// </summary>
		public static ICurrencyCost CreateGameCurrencyCost(GameCurrencyAmountGroupMessage message)
		{
			if (message == null)
			{
				return NullCurrencyCost.Instance;
			}
			return new GameCurrencyCost(message);
		}

		public bool RequiresAll { get; private set; }

		public ICurrencyAmount[] CurrencyAmounts { get; private set; }

		public ICurrencyCost AddCost(ICurrencyCost cost)
		{
			if (cost == null)
			{
				return this;
			}
			return new GameCurrencyCost(GameCurrencyAmountList.Combine(CurrencyAmounts, cost.CurrencyAmounts, 1), RequiresAll);
		}

		public ICurrencyCost MultiplyCost(long multiplyAmount)
		{
			return new GameCurrencyCost(GameCurrencyAmountList.Combine(CurrencyAmounts, null, multiplyAmount), RequiresAll);
		}
	}
}
