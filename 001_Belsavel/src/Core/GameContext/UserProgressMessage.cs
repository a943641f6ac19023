using Belsavel.Core.Protobuf;

namespace Belsavel.Core.GameContext
{
	/// <summary>
	/// The player's progress in one quest; questId and startTime (Unix seconds) are not on the
	/// wire in this model.
	/// </summary>
	public class UserProgressMessage : ProtobufMessage
	{
		public int questId;
		public long startTime;
	}
}
