using System;

namespace Belsavel.Currency
{
	/// <summary>
	/// The default converter: the time still left is charged its share of the base fertilize cost,
	/// counted in whole time intervals and rounded up, so a started interval costs in full.
	/// </summary>
	public class CurrencyConverter : ICurrencyConverter
	{
		public int ProratedFertilizeCost(int maturity, int baseFertilizeCost, int secondsToMaturity, int timeInterval = 1)
		{
			if (maturity <= 0 || secondsToMaturity <= 0)
			{
				return 0;
			}
			long intervals = (maturity + timeInterval - 1) / timeInterval;
			long intervalsLeft = Math.Min((secondsToMaturity + timeInterval - 1) / timeInterval, intervals);
			return (int)((baseFertilizeCost * intervalsLeft + intervals - 1) / intervals);
		}
	}
}
