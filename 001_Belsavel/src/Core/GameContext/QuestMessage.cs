using Belsavel.Core.Protobuf;

namespace Belsavel.Core.GameContext
{
	public class QuestMessage : ProtobufMessage
	{
		/// <summary>
		/// parentId is 0 for a root; endTime is in Unix seconds, 0 for none.
		/// </summary>
		public int id;
		public int parentId;
		public int displayPriority;
		public long endTime;
		public IntroViewMessage expiredView;
		public Belsavel.Currency.GameCurrencyAmountGroupMessage currencyReward;
		public string title;
		public string icon;
		public QuestTaskMessage[] tasks;
		public IntroViewMessage introView;
		public DetailsViewMessage detailsView;
		public RewardViewMessage rewardView;
	}
}
