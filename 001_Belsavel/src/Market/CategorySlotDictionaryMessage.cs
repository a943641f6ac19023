/*
 * Names a ProtobufMapMessage from int keys to CategorySlotMessage values.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Market
{
	public class CategorySlotDictionaryMessage : ProtobufMapMessage<int, CategorySlotMessage>
	{
	}
}
