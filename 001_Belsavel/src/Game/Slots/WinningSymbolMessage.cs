using Belsavel.Core.Protobuf;

namespace Belsavel.Game.Slots
{
	public class WinningSymbolMessage : ProtobufMessage
	{
	}
}
