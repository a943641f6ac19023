/*
 * Protobuf list of currency cap messages; no added members.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Currency
{
	public class UserGameCurrencyCapListMessage : ProtobufList<UserGameCurrencyCapMessage>
	{
	}
}
