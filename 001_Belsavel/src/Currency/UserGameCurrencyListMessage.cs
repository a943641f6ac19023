/*
 * Protobuf list of currency id and amount pairs; no added members.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Currency
{
	public class UserGameCurrencyListMessage : ProtobufList<GameCurrencyAmountMessage>
	{
	}
}
