using Belsavel.Currency;

namespace Belsavel.Core.GameContext
{
	public static class QuestMessageExtensions
	{
		/// <summary>
		/// The currency the quest pays; an empty reward when it pays none.
		/// </summary>
		public static ICurrencyReward GetCurrencyReward(this QuestMessage message)
		{
			if (message.currencyReward == null)
			{
				return NullCurrencyReward.Instance;
			}
			return new GameCurrencyReward(message.currencyReward);
		}
	}
}
