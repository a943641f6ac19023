/*
 * One weighted payout of a mystery box: its id, a weight, a currency reward and a power-up
 * quantity.
 */
using Belsavel.Core.Protobuf;
using Belsavel.Currency;

namespace Belsavel.Game.MysteryBox
{
	public class MysteryBoxPayoutMessage : ProtobufMessage
	{
		public int payoutId;
		public int weight;
		public GameCurrencyAmountGroupMessage rewardedCurrencyAmountGroupMessage;
		public int powerupRewardQuantity;
	}
}
