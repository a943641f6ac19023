using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;

namespace Belsavel.OrderBoard.ChangeEvents
{
	public class OrderBoardAddQuantityChangeEventMessage : ProtobufMessage
	{
		public ChangeEventMessage ChangeEventMessage { get; set; }

		/// <summary>
		/// The change-event controller drops events without a ChangeEventMessage, so every instance
		/// starts with one.
		/// </summary>
		public OrderBoardAddQuantityChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
