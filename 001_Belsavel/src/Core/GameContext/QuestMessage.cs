using Belsavel.Core.Protobuf;

namespace Belsavel.Core.GameContext
{
	public class QuestMessage : ProtobufMessage
	{
		/// <summary>
		/// id, parentId (0 for a root), displayPriority, endTime (Unix seconds, 0 for none),
		/// expiredView and currencyReward are not on the wire in this model.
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
