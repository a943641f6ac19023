/*
 * A reward given as a currency group plus a power-up quantity.
 */
using Belsavel.Core.Protobuf;
using Belsavel.Currency;

namespace Belsavel.Game.Rewards
{
	public class AppRewardMessage : ProtobufMessage
	{
		public GameCurrencyAmountGroupMessage currencyReward;
		public int powerUpRewardQuantity;
	}
}
