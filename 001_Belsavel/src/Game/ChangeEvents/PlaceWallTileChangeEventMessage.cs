using Belsavel.Core.Protobuf;

namespace Belsavel.Game.ChangeEvents
{
	public class PlaceWallTileChangeEventMessage : ProtobufMessage
	{
	}
}
