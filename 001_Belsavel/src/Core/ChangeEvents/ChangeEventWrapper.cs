using System;

namespace Belsavel.Core.ChangeEvents
{
	/// <summary>
	/// Queues a change-event message in place of the bare message: it shares the message's header
	/// and goes on the wire as the message itself.
	/// </summary>
	public class ChangeEventWrapper<T> : IChangeEventWrapper<T> where T : IChangeEvent
	{
		T _changeEvent;

		public void SetChangeEvent(T changeEvent)
		{
			_changeEvent = changeEvent;
		}

		public ChangeEventMessage ChangeEventMessage
		{
			get { return _changeEvent.ChangeEventMessage; }
		}

		public Type SerializedType
		{
			get { return ((ISerializableByteArray)_changeEvent).SerializedType; }
		}

		public byte[] ToByteArray()
		{
			return ((ISerializableByteArray)_changeEvent).ToByteArray();
		}
	}
}
