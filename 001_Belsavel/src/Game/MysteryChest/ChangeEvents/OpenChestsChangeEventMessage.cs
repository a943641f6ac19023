/*
 * Change event for opening chests in a room: how many chests, the cost, each payout reward,
 * collection rewards, completed win patterns, whether the collection completed, and event rewards.
 */
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;
using Belsavel.Currency;
using Belsavel.Game.Bingo;
using Belsavel.Game.BingoEvents;
using Belsavel.Game.Collectibles;

namespace Belsavel.Game.MysteryChest.ChangeEvents
{
	public class OpenChestsChangeEventMessage : ProtobufMessage, IChangeEvent
	{
		public ChangeEventMessage ChangeEventMessage;
		public int chestCount;
		public int roomId;
		public GameCurrencyAmountGroupMessage currencyCostGroupMessage;
		public MysteryChestPayoutRewardMessage[] payoutRewards;
		public CollectionRewardMessage[] collectionRewards;
		public WinPatternMessage[] completedWinPatterns;
		public bool isCollectionComplete;
		public BingoEventPayoutRewardsMessage eventPayoutRewards;

		/// <summary>
		/// Explicit interface member returning the public field, so IChangeEvent callers and direct
		/// callers see the same object.
		/// </summary>
		ChangeEventMessage IChangeEvent.ChangeEventMessage
		{
			get { return ChangeEventMessage; }
		}

		public OpenChestsChangeEventMessage()
		{
			// Every constructor chains here, so the interface property never returns null on a
			// newly built instance.
			ChangeEventMessage = new ChangeEventMessage();
		}

		/// <summary>
		/// Fills only the request side. The cost, rewards, win patterns and event rewards stay null
		/// and isCollectionComplete stays false.
		/// </summary>
		public OpenChestsChangeEventMessage(int chestCount, int roomId)
			: this()
		{
			this.chestCount = chestCount;
			this.roomId = roomId;
		}
	}
}
