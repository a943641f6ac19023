using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;

namespace Belsavel.OrderBoard.ChangeEvents
{
	public class OrderBoardCompletePartialOrderChangeEventMessage : ProtobufMessage
	{
		public ChangeEventMessage ChangeEventMessage { get; set; }

		/// <summary>
		/// The change-event controller drops events without a ChangeEventMessage, so every instance
		/// starts with one.
		/// </summary>
		public OrderBoardCompletePartialOrderChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
