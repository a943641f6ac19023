/*
 * For a needed quantity of a currency type, gives the favor cost, the reward amount, and the items
 * to purchase.
 */
using System.Collections.Generic;

using Belsavel.Items;

namespace Belsavel.Currency {

public interface ICurrencyPackageConverter {
	int FavorCostForCurrency (int quantityNeeded, CurrencyType currencyType);
	int RewardAmountForCurrency (int quantityNeeded, CurrencyType currencyType);
	IEnumerable<IItem> PurchaseListForCurrency (int quantityNeeded, CurrencyType currencyType);
}

}
