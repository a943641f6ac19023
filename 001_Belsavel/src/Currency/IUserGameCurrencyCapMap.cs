/*
 * Per-currency cap lookup, and raising caps from a reward.
 */
namespace Belsavel.Currency {

public interface IUserGameCurrencyCapMap {
	long GetCurrencyCapAmount (int currencyId);
	bool AddToCurrencyCapAmount (ICurrencyReward addReward);
}

}
