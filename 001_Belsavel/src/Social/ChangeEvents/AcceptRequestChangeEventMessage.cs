/*
 * A change-event message carrying lists of request ids and profile ids. Its constructor creates
 * ChangeEventMessage, so the explicit IChangeEvent property starts out non-null.
 */
using System.Collections.Generic;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;

namespace Belsavel.Social.ChangeEvents
{
	public class AcceptRequestChangeEventMessage : ProtobufMessage, IChangeEvent
	{
		public ChangeEventMessage ChangeEventMessage;
		public List<string> requestIds;
		public List<string> profileIds;

		ChangeEventMessage IChangeEvent.ChangeEventMessage
		{
			get { return ChangeEventMessage; }
		}

		public AcceptRequestChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
