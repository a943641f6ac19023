/*
 * Protobuf message for one collection reward in a room: its sequence number, currency and power-up
 * amounts, and whether it is the daily reward.
 */
using Belsavel.Core.Protobuf;
using Belsavel.Currency;
using Belsavel.Game.PowerUps;

namespace Belsavel.Game.Collectibles
{
	public class CollectionRewardMessage : ProtobufMessage
	{
		public int roomId;
		public int rewardSequenceNumber;
		public GameCurrencyAmountGroupMessage currencyRewardAmountGroup;
		public int rewardedPowerUpAmount;
		public PowerUpQuantityMessage[] rewardedPowerUpQuantities;
		public bool isDailyReward;
	}
}
