/*
 * Carries order slots as a plain array field, not as a ProtobufList.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.OrderBoard
{
	public class OrderSlotListMessage : ProtobufMessage
	{
		public SingleOrderSlotMessage[] slots;
	}
}
