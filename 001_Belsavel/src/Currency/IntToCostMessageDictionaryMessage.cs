/*
 * Protobuf map from int keys to CostMessage values; no added members.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Currency
{
	public class IntToCostMessageDictionaryMessage : ProtobufMapMessage<int, CostMessage>
	{
	}
}
