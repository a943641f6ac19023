/*
 * Looks up the default gain hook for a currency id.
 */
using Belsavel.Core;

namespace Belsavel.Currency {

public interface IDefaultCurrencyAmountGainHookFactory {
	IHook<ICurrencyAmount, long> GetDefaultGainHook (int currencyId);
}

}
