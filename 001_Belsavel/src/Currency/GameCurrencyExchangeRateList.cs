/*
 * Protobuf map from int keys to exchange rate messages; no added members.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Currency
{
	public class GameCurrencyExchangeRateList : ProtobufMapMessage<int, GameCurrencyExchangeRateMessage>
	{
	}
}
