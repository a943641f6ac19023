using Belsavel.Core.Protobuf;

namespace Belsavel.Core.GameContext
{
	public class GameContextMessage : ProtobufMessage
	{
		public uint ChangeEventVersion;
	}
}
