/*
 * Declares an empty protobuf message type with no members of its own.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Shop
{
	public class AmazonMarketTransactionMessage : ProtobufMessage
	{
	}
}
