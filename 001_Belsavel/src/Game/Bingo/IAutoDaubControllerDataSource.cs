/*
 * Supplies the currency cost of auto-daub for a requested count.
 */
using Belsavel.Currency;

namespace Belsavel.Game.Bingo {

	public interface IAutoDaubControllerDataSource {
		ICurrencyCost GetAutoDaubCost(int count);
	}
}
