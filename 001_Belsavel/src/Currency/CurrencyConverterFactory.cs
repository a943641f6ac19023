namespace Belsavel.Currency
{
	/// <summary>
	/// Holds the currency converter the game uses, as LegacyCurrencyManagerFactory holds the
	/// legacy currency manager.
	/// </summary>
	public static class CurrencyConverterFactory
	{
		static ICurrencyConverter _converter;

		public static ICurrencyConverter GetFactory()
		{
			return _converter;
		}

		public static void SetFactory(ICurrencyConverter converter)
		{
			_converter = converter;
		}
	}
}
