/*
 * Prorates a base fertilize cost from maturity and seconds to maturity; the time interval defaults
 * to 1.
 */
namespace Belsavel.Currency {

public interface ICurrencyConverter {
	int ProratedFertilizeCost (int maturity, int baseFertilizeCost, int secondsToMaturity, int timeInterval = 1);
}

}
