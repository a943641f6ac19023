/*
 * Change event carrying an array of currency amounts and an int-to-int map message; the filling
 * constructor chains to the parameterless one, so ChangeEventMessage exists before the payload is
 * copied.
 */
using System.Collections.Generic;
using Belsavel.Core.Protobuf;
using Belsavel.Currency;

namespace Belsavel.Core.ChangeEvents
{
	public class SendClientCurrencyStateChangeEventMessage : ProtobufMessage, IChangeEvent
	{
		public ChangeEventMessage ChangeEventMessage;

		ChangeEventMessage IChangeEvent.ChangeEventMessage
		{
			get { return ChangeEventMessage; }
		}
		public Belsavel.Currency.GameCurrencyAmountMessage[] currencyAmounts;
		public IntToIntDictionaryMessage legacyCurrencies;

		public SendClientCurrencyStateChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}

		public SendClientCurrencyStateChangeEventMessage(List<GameCurrencyAmountMessage> currencyAmounts, Dictionary<int, int> legacyCurrencies) : this()
		{
			// ToArray snapshots the list and the loop copies each pair into a fresh map message,
			// so later edits to the caller's collections do not show here; a null argument throws.
			this.currencyAmounts = currencyAmounts.ToArray();
			this.legacyCurrencies = new IntToIntDictionaryMessage();
			foreach (KeyValuePair<int, int> pair in legacyCurrencies)
				this.legacyCurrencies.data.Add(pair.Key, pair.Value);
		}
	}
}
