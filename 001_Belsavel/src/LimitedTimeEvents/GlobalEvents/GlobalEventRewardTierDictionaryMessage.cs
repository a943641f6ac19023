using Belsavel.Core.Protobuf;
using Belsavel.Items;

namespace Belsavel.LimitedTimeEvents.GlobalEvents
{
	/// <summary>
	/// Map message from int to ItemQuantityListMessage. The game reads and writes data; the type model
	/// writes keys (field 1) and values (field 2), which the two hooks fill from data and back.
	/// </summary>
	public class GlobalEventRewardTierDictionaryMessage : ProtobufMapMessage<int, ItemQuantityListMessage>
	{
	}
}
