/*
 * Change event with no payload of its own: the constructor fills ChangeEventMessage, which
 * IChangeEvent reads through an explicit property.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	public class PlaceGroundTileChangeEventMessage : ProtobufMessage, IChangeEvent
	{
		public ChangeEventMessage ChangeEventMessage;

		ChangeEventMessage IChangeEvent.ChangeEventMessage
		{
			get { return ChangeEventMessage; }
		}

		public PlaceGroundTileChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
