using Belsavel.Core.Protobuf;

namespace Belsavel.Game.MysteryBox.ChangeEvents
{
	public class PlayMysteryBoxChangeEventMessage : ProtobufMessage
	{
	}
}
