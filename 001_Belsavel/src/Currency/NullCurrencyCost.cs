/*
 * Empty ICurrencyCost kept as a shared Instance: it has no amounts, requires all, and acts as
 * identity when added or multiplied.
 */
namespace Belsavel.Currency
{
	/// <summary>
	/// A cost of nothing.
	/// </summary>
	public class NullCurrencyCost : ICurrencyCost
	{
		public static readonly NullCurrencyCost Instance = new NullCurrencyCost();

		public bool RequiresAll { get { return true; } }

		/// <summary>
		/// Each read returns a new empty array, so callers loop zero times.
		/// </summary>
		public ICurrencyAmount[] CurrencyAmounts { get { return new ICurrencyAmount[0]; } }

		public ICurrencyCost AddCost(ICurrencyCost cost)
		{
			// Adding a cost to nothing yields that cost; a null argument yields this instance.
			return cost ?? this;
		}

		public ICurrencyCost MultiplyCost(long multiplyAmount)
		{
			return this;
		}
	}
}
