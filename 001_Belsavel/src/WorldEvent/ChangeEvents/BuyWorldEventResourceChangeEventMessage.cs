/*
 * Field-less protobuf message type; all behaviour comes from ProtobufMessage.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.WorldEvent.ChangeEvents
{
	public class BuyWorldEventResourceChangeEventMessage : ProtobufMessage
	{
	}
}
