using Belsavel.Core.Protobuf;

namespace Belsavel.Core.GameContext
{
	/// <summary>
	/// The player's progress in one quest; startTime is in Unix seconds.
	/// </summary>
	public class UserProgressMessage : ProtobufMessage
	{
		public int questId;
		public long startTime;
	}
}
