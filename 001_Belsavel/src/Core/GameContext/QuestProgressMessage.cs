using Belsavel.Core.Protobuf;

namespace Belsavel.Core.GameContext
{
	/// <summary>
	/// The player's progress in every started quest; quests is not on the wire in this model.
	/// </summary>
	public class QuestProgressMessage : ProtobufMessage
	{
		public UserProgressMessage[] quests;
	}
}
