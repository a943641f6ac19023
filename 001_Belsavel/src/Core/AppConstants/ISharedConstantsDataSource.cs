/*
 * Supplies the currency id used as favor currency.
 */
namespace Belsavel.Core.AppConstants {

public interface ISharedConstantsDataSource {
	int FavorCurrencyId { get; }
}
}
