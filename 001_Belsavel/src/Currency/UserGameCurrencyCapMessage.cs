/*
 * Protobuf message type for a user currency cap; no fields of its own.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Currency
{
	public class UserGameCurrencyCapMessage : ProtobufMessage
	{
	}
}
