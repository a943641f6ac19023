namespace Belsavel.Currency
{
	/// <summary>
	/// Holds the legacy currency manager (wallets keyed by CurrencyType), as CurrencyManagerFactory
	/// holds the current one.
	/// </summary>
	public static class LegacyCurrencyManagerFactory
	{
		static ILegacyCurrencyManager _currencyManager;

		public static ILegacyCurrencyManager GetCurrencyManager()
		{
			return _currencyManager;
		}

		public static void SetCurrencyManager(ILegacyCurrencyManager currencyManager)
		{
			_currencyManager = currencyManager;
		}
	}
}
