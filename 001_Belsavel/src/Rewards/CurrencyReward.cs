/*
 * Wraps a currency id and a long amount as an IReward. Its display helpers build a
 * GameCurrencyAmount on each call.
 */
using Belsavel.Currency;

namespace Belsavel.Rewards
{
	/// <summary>
	/// An amount of one currency that Apply gives to the player through the currency manager.
	/// </summary>
	public class CurrencyReward : IReward
	{
		public CurrencyReward(ICurrencyAmount currencyAmount) : this(currencyAmount.CurrencyId, currencyAmount.Amount)
		{
		}

		public CurrencyReward(int currencyId, long amount)
		{
			CurrencyId = currencyId;
			Amount = amount;
		}

		public int CurrencyId { get; private set; }

		public long Amount { get; private set; }

		public string InteractiveSoundName { get; set; }

		public string DisplaySpriteNameLarge { get; set; }

		public void Apply()
		{
			CurrencyManagerFactory.GetCurrencyManager().GainCurrency(new GameCurrencyAmount(CurrencyId, Amount));
		}

		public int Count()
		{
			// The cast truncates silently, so 3,000,000,000 wraps to -1,294,967,296.
			return (int)Amount;
		}

		/// <summary>
		/// Only a reward in the same currency merges.
		/// </summary>
		public IReward Add(IReward otherReward)
		{
			var other = otherReward as CurrencyReward;
			if (other == null || other.CurrencyId != CurrencyId)
			{
				// Null means the two rewards cannot merge; it is not an empty reward, so callers
				// must check for it.
				return null;
			}
			// Builds a new reward and changes neither input, so 50 and 25 of currency 3 give 75.
			// InteractiveSoundName and DisplaySpriteNameLarge are not carried over.
			return new CurrencyReward(CurrencyId, Amount + other.Amount);
		}

		public string DisplaySpriteName()
		{
			return new GameCurrencyAmount(CurrencyId, Amount).GetCurrencyThumbnail();
		}

		public string DisplayInteractiveSpriteName()
		{
			return DisplaySpriteName();
		}

		public string DisplayText()
		{
			// Groups thousands with no decimals under the current culture, so 1234567 shows as
			// 1,234,567 in an English culture.
			return Amount.ToString("n0");
		}

		public string DisplayPrefabName()
		{
			return string.Empty;
		}

		public string DisplayValueKey()
		{
			// Builds the key from the currency id, so id 3 gives CURRENCY_3.
			return "CURRENCY_" + CurrencyId;
		}
	}
}
