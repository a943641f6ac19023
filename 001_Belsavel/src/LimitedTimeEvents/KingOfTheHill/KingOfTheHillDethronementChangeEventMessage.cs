using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;

namespace Belsavel.LimitedTimeEvents.KingOfTheHill
{
	public class KingOfTheHillDethronementChangeEventMessage : ProtobufMessage, IChangeEvent
	{
		public ChangeEventMessage ChangeEventMessage { get; set; }

		/// <summary>
		/// The change-event controller drops events without a ChangeEventMessage, so every instance
		/// starts with one.
		/// </summary>
		public KingOfTheHillDethronementChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
