namespace Belsavel.Currency
{
	/// <summary>
	/// Holds the currency manager the game uses; the loader sets it, the tutorial swaps it.
	/// </summary>
	public static class CurrencyManagerFactory
	{
		static ICurrencyManager _currencyManager;

		public static ICurrencyManager GetCurrencyManager()
		{
			return _currencyManager;
		}

		public static void SetCurrencyManager(ICurrencyManager currencyManager)
		{
			_currencyManager = currencyManager;
		}
	}
}
