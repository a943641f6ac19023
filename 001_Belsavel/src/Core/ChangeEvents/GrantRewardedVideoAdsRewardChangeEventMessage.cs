/*
 * Carries eight int fields describing the reward and its placement, sequence and timing, plus a
 * rewardType string. The constructor sets only the ChangeEventMessage, so the ints start at zero
 * and rewardType starts null until they are assigned.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	public class GrantRewardedVideoAdsRewardChangeEventMessage : ProtobufMessage, IChangeEvent
	{
		public ChangeEventMessage ChangeEventMessage;

		ChangeEventMessage IChangeEvent.ChangeEventMessage
		{
			get { return ChangeEventMessage; }
		}
		public int bucketId;
		public int placementId;
		public int sequenceId;
		public int startTimestamp;
		public int sequenceIndex;
		public string rewardType;
		public int rewardId;
		public int quantity;
		public int rewardTime;

		public GrantRewardedVideoAdsRewardChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
