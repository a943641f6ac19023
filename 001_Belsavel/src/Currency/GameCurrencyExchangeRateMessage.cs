/*
 * Protobuf message type for a currency exchange rate; no fields of its own.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Currency
{
	public class GameCurrencyExchangeRateMessage : ProtobufMessage
	{
	}
}
