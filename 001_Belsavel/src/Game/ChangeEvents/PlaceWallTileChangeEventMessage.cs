/*
 * Message carrying only a base change-event record, created in the constructor, with no other
 * fields.
 */
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.ChangeEvents
{
	public class PlaceWallTileChangeEventMessage : ProtobufMessage
	{
		public ChangeEventMessage ChangeEventMessage;

		public PlaceWallTileChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
