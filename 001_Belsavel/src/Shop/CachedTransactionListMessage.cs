/*
 * Declares a protobuf list type whose items are CachedTransactionMessage values.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Shop
{
	public class CachedTransactionListMessage : ProtobufList<CachedTransactionMessage>
	{
	}
}
