/*
 * A currency's id, display name and thumbnail.
 */
namespace Belsavel.Currency {

public interface ICurrency {
	int CurrencyId { get; }
	string Name { get; }
	string Thumbnail { get; }
}
}
