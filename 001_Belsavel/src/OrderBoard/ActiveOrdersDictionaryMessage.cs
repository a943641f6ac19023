using Belsavel.Core.Protobuf;

namespace Belsavel.OrderBoard
{
	/// <summary>
	/// Map message from string to OrderMessage. The game reads and writes data; the type model writes
	/// keys (field 1) and values (field 2), which the two hooks fill from data and back.
	/// </summary>
	public class ActiveOrdersDictionaryMessage : ProtobufMapMessage<string, OrderMessage>
	{
	}
}
