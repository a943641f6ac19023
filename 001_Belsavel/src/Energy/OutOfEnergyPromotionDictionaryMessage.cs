/*
 * Protobuf map from int keys to OutOfEnergyPromotionMessage values; no added members.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Energy
{
	public class OutOfEnergyPromotionDictionaryMessage : ProtobufMapMessage<int, OutOfEnergyPromotionMessage>
	{
	}
}
