using Belsavel.Core.Protobuf;

namespace Belsavel.Core.GameContext
{
	/// <summary>
	/// The player's progress in every started quest.
	/// </summary>
	public class QuestProgressMessage : ProtobufMessage
	{
		public UserProgressMessage[] quests;
	}
}
