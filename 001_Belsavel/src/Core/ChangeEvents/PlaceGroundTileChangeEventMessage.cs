using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	public class PlaceGroundTileChangeEventMessage : ProtobufMessage
	{
		public ChangeEventMessage ChangeEventMessage;

		public PlaceGroundTileChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
