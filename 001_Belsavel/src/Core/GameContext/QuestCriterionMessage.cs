/*
 * Plain protobuf message of a string and an int, with no logic.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.GameContext
{
	public class QuestCriterionMessage : ProtobufMessage
	{
		public string exactTarget;
		public int level;
	}
}
