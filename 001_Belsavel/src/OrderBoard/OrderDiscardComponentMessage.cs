/*
 * Carries one flag telling whether the previous order was discarded.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.OrderBoard
{
	public class OrderDiscardComponentMessage : ProtobufMessage
	{
		public bool previousOrderWasDiscarded;
	}
}
