/*
 * Protobuf list of GameCurrencyMessage entries; no added members.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Currency
{
	public class GameCurrencyListMessage : ProtobufList<GameCurrencyMessage>
	{
	}
}
