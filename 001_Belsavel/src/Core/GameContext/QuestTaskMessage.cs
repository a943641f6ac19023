using Belsavel.Core.Protobuf;

namespace Belsavel.Core.GameContext
{
	public class QuestTaskMessage : ProtobufMessage
	{
		public int taskType;
		public string text;
		public string action;
		public string actionButtonText;
		public QuestCriterionMessage[] criteria;
		/// <summary>
		/// The progress that completes the task.
		/// </summary>
		public double target;
	}
}
