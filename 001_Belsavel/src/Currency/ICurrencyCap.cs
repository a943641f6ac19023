/*
 * A per-currency cap that can be raised by an added amount.
 */
namespace Belsavel.Currency {

public interface ICurrencyCap {
	int CurrencyId { get; }
	long GetCapAmount();
	bool CanAddToCapAmount (ICurrencyAmount addAmount);
	bool AddToCapAmount (ICurrencyAmount addAmount);
}
}
