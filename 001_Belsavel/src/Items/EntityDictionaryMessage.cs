using Belsavel.Core.Protobuf;

namespace Belsavel.Items
{
	/// <summary>
	/// Map message from int to EntityMessage. The game reads and writes data; the type model writes
	/// keys (field 1) and values (field 2), which the two hooks fill from data and back.
	/// </summary>
	public class EntityDictionaryMessage : ProtobufMapMessage<int, EntityMessage>
	{
	}
}
