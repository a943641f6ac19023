/*
 * A cost made of several currency amounts, whether all are required, and ways to combine or scale
 * costs.
 */
namespace Belsavel.Currency {
public interface ICurrencyCost {
	bool RequiresAll { get; }
	ICurrencyAmount[] CurrencyAmounts { get; }
	ICurrencyCost AddCost (ICurrencyCost cost);
	ICurrencyCost MultiplyCost (long multiplyAmount);
}
}
