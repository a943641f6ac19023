using System.Collections.ObjectModel;

namespace Belsavel.Currency
{
	/// <summary>
	/// Currency groups the client sends the server along with a request.
	/// </summary>
	public static class GameCurrencyAmountGroupExtensions
	{
		/// <summary>
		/// Every balance the client holds now, so the server can compare them with its own.
		/// </summary>
		public static GameCurrencyAmountGroupMessage GetClientCurrencyAmountGroupMessage()
		{
			var message = new GameCurrencyAmountGroupMessage();
			message.requireAll = true;
			ReadOnlyCollection<ICurrencyAmount> balances = CurrencyManagerFactory.GetCurrencyManager().GetUserCurrencyList();
			message.currencyAmounts = new GameCurrencyAmountMessage[balances.Count];
			for (int i = 0; i < balances.Count; i++)
			{
				message.currencyAmounts[i] = new GameCurrencyAmountMessage(balances[i].CurrencyId, balances[i].Amount);
			}
			return message;
		}
	}
}
