namespace Belsavel.Currency
{
	/// <summary>
	/// A currency as the server defines it; the message carries its image.
	/// </summary>
	public class GameCurrency : ICurrency
	{
		readonly GameCurrencyMessage _message;

		public GameCurrency(GameCurrencyMessage message) : this(message, 0, string.Empty)
		{
		}

		public GameCurrency(GameCurrencyMessage message, int currencyId, string name)
		{
			_message = message;
			CurrencyId = currencyId;
			Name = name;
		}

		public int CurrencyId { get; private set; }

		public string Name { get; private set; }

		public string Thumbnail { get { return _message.displayImage; } }
	}
}
