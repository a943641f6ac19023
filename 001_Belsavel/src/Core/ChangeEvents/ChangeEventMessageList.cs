using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	/// <summary>
	/// The queued change events as written to the offline cache.
	/// </summary>
	public class ChangeEventMessageList : ProtobufMessage
	{
		public SelfDescribingProtobufMessage[] changeEvents;

		public ChangeEventMessageList()
		{
		}

		public ChangeEventMessageList(IChangeEvent[] events)
		{
			changeEvents = new SelfDescribingProtobufMessage[events.Length];
			for (int i = 0; i < events.Length; i++)
				changeEvents[i] = new SelfDescribingProtobufMessage((ISerializableByteArray)events[i]);
		}
	}
}
