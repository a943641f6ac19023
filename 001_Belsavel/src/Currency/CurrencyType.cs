namespace Belsavel.Currency
{
	/// <summary>
	/// Kinds of currency: the legacy wallets (STORM_DOLLAR, COIN, Cash, Fertilize) and the kinds of
	/// reward a shop item grants (Soft, PowerUp, SpecialToken).
	/// </summary>
	public enum CurrencyType
	{
		STORM_DOLLAR,
		COIN,
		Cash,
		Fertilize,
		Soft,
		PowerUp,
		SpecialToken,
	}
}
