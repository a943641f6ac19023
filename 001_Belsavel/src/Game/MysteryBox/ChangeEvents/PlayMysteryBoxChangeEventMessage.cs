/*
 * Change event for one mystery box play: the box type, the payout, whether the play was free, the
 * cost and the rewards.
 */
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;
using Belsavel.Currency;
using Belsavel.Game.PowerUps;

namespace Belsavel.Game.MysteryBox.ChangeEvents
{
	public class PlayMysteryBoxChangeEventMessage : ProtobufMessage, IChangeEvent
	{
		public ChangeEventMessage ChangeEventMessage;
		public int mysteryBoxType;
		public int payoutId;
		public bool isFreePlay;
		public int mysteryBoxId;
		public GameCurrencyAmountGroupMessage currencyCostGroupMessage;
		public GameCurrencyAmountGroupMessage currencyRewardGroupMessage;
		public PowerUpQuantityMessage[] rewardedPowerUps;

		/// <summary>
		/// Explicit interface implementation exposing the public field to IChangeEvent readers,
		/// without storing a second copy.
		/// </summary>
		ChangeEventMessage IChangeEvent.ChangeEventMessage
		{
			get { return ChangeEventMessage; }
		}

		public PlayMysteryBoxChangeEventMessage()
		{
			// Both constructors pass through here, so ChangeEventMessage is never null on a newly
			// built instance.
			ChangeEventMessage = new ChangeEventMessage();
		}

		/// <summary>
		/// Sets only the three play fields. mysteryBoxId stays 0, and the currency groups and
		/// rewardedPowerUps stay null.
		/// </summary>
		public PlayMysteryBoxChangeEventMessage(int mysteryBoxType, int payoutId, bool isFreePlay)
			: this()
		{
			this.mysteryBoxType = mysteryBoxType;
			this.payoutId = payoutId;
			this.isFreePlay = isFreePlay;
		}
	}
}
