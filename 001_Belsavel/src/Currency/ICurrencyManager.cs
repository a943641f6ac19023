/*
 * The user's currencies: available currencies, user balances by id, and the OnUserCurrencyChanged
 * event carrying the set of changed currency ids.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

using Belsavel.Core;

namespace Belsavel.Currency {

public interface ICurrencyManager {
	S8Event<HashSet<int>> OnUserCurrencyChanged { get; set; }

	IEnumerable<ICurrency> GetAvailableCurrencies();
	ICurrency GetCurrency (int currencyId);
	
	ICurrencyAmount GetUserCurrency (int currencyId);
	ReadOnlyCollection<ICurrencyAmount> GetUserCurrencyList ();

	/// <summary>
	/// Affordability checks and spending work either on one currency id within a cost or on the
	/// whole cost.
	/// </summary>
	bool CheckIfUserCanAfford (ICurrencyCost cost, int currencyId);
	bool CheckIfUserCanAffordAll (ICurrencyCost cost);

	bool SpendCurrency (ICurrencyCost cost, int currencyId);
	bool SpendAllCurrency (ICurrencyCost cost);

	/// <summary>
	/// Gains accept either a full reward or a single amount.
	/// </summary>
	bool GainCurrency (ICurrencyReward currencyReward);
	bool GainCurrency (ICurrencyAmount currencyAmount);
}
}
