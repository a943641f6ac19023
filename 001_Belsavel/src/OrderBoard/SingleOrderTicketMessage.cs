/*
 * Holds one order ticket, identified only by its string id.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.OrderBoard
{
	public class SingleOrderTicketMessage : ProtobufMessage
	{
		public string id;
	}
}
