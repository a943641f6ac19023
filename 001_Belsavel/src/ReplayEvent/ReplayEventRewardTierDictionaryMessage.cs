/*
 * Names a ProtobufMapMessage from int tiers to lists of item quantities.
 */
using Belsavel.Core.Protobuf;
using Belsavel.Items;

namespace Belsavel.ReplayEvent
{
	public class ReplayEventRewardTierDictionaryMessage : ProtobufMapMessage<int, ItemQuantityListMessage>
	{
	}
}
