/*
 * Empty ICurrencyReward kept as a shared Instance: no amounts, and adding a reward yields that
 * reward, or this if it is null.
 */
namespace Belsavel.Currency
{
	/// <summary>
	/// A reward of nothing.
	/// </summary>
	public class NullCurrencyReward : ICurrencyReward
	{
		public static readonly NullCurrencyReward Instance = new NullCurrencyReward();

		/// <summary>
		/// A new empty array is returned on every read.
		/// </summary>
		public ICurrencyAmount[] CurrencyAmounts { get { return new ICurrencyAmount[0]; } }

		public ICurrencyReward AddReward(ICurrencyReward reward)
		{
			return reward ?? this;
		}
	}
}
