using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;

namespace Belsavel.CellBoard.ChangeEvents
{
	public class FertilizeExpansionChangeEventMessage : ProtobufMessage
	{
		public ChangeEventMessage ChangeEventMessage { get; set; }

		/// <summary>
		/// The change-event controller drops events without a ChangeEventMessage, so every instance
		/// starts with one.
		/// </summary>
		public FertilizeExpansionChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
