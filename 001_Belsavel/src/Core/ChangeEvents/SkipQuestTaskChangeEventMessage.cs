/*
 * Change event carrying questId, taskId and cost; ChangeEventMessage is created on construction
 * and exposed through IChangeEvent by an explicit property.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	public class SkipQuestTaskChangeEventMessage : ProtobufMessage, IChangeEvent
	{
		public ChangeEventMessage ChangeEventMessage;

		ChangeEventMessage IChangeEvent.ChangeEventMessage
		{
			get { return ChangeEventMessage; }
		}
		public int questId;
		public int taskId;
		public int cost;

		public SkipQuestTaskChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}

		/// <summary>
		/// Chains to the parameterless constructor first so ChangeEventMessage exists; the
		/// arguments are stored as given, without checks.
		/// </summary>
		public SkipQuestTaskChangeEventMessage(int questId, int taskId, int cost) : this()
		{
			this.questId = questId;
			this.taskId = taskId;
			this.cost = cost;
		}
	}
}
