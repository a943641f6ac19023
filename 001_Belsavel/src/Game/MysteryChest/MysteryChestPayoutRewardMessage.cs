/*
 * Everything one chest payout grants: power-up quantities, a currency group, experience,
 * collectible quantity and ids, and bingo event rewards.
 */
using Belsavel.Core.Protobuf;
using Belsavel.Currency;
using Belsavel.Game.BingoEvents;
using Belsavel.Game.PowerUps;

namespace Belsavel.Game.MysteryChest
{
	public class MysteryChestPayoutRewardMessage : ProtobufMessage
	{
		public PowerUpQuantityMessage[] rewardedPowerUps;
		public GameCurrencyAmountGroupMessage rewardedCurrencyGroupMessage;
		public int rewardedExperience;
		public int rewardedCollectibleQuantity;
		public int[] rewardedCollectibleIds;
		public BingoEventPayoutRewardsMessage eventRewards;
	}
}
