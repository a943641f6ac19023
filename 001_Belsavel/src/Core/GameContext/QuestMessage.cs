using Belsavel.Core.Protobuf;

namespace Belsavel.Core.GameContext
{
	public class QuestMessage : ProtobufMessage
	{
		public string title;
		public string icon;
		public QuestTaskMessage[] tasks;
		public IntroViewMessage introView;
		public DetailsViewMessage detailsView;
		public RewardViewMessage rewardView;
	}
}
