namespace Belsavel.Currency
{
	/// <summary>
	/// Holds the currency converter the game uses, as LegacyCurrencyManagerFactory holds the
	/// legacy currency manager; the default converter is made on first use.
	/// </summary>
	public static class CurrencyConverterFactory
	{
		static ICurrencyConverter _converter;

		public static ICurrencyConverter GetFactory()
		{
			if (_converter == null)
			{
				_converter = new CurrencyConverter();
			}
			return _converter;
		}

		public static void SetFactory(ICurrencyConverter converter)
		{
			_converter = converter;
		}
	}
}
