/*
 * Change event for buying a power-up package: the item id, a hash string, the power-ups added as
 * an id-to-count map, and the currency cost spent.
 */
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;
using Belsavel.Currency;

namespace Belsavel.Game.PowerUp.ChangeEvents
{
	public class BuyPowerUpPackageChangeEventMessage : ProtobufMessage, IChangeEvent
	{
		public ChangeEventMessage ChangeEventMessage;
		public int itemId;
		public string hash;
		public IntToIntDictionaryMessage powerUpsAdded;
		public GameCurrencyAmountGroupMessage clientCostSpent;

		/// <summary>
		/// Explicit interface member returning the public field, so IChangeEvent sees the same
		/// instance.
		/// </summary>
		ChangeEventMessage IChangeEvent.ChangeEventMessage
		{
			get { return ChangeEventMessage; }
		}

		public BuyPowerUpPackageChangeEventMessage()
		{
			// Both constructors pass through here, so ChangeEventMessage is set on every new
			// instance.
			ChangeEventMessage = new ChangeEventMessage();
		}

		/// <summary>
		/// powerUpsAdded maps a power-up id to how many the purchase added; it is copied.
		/// </summary>
		public BuyPowerUpPackageChangeEventMessage(int itemId, string hash, System.Collections.Generic.Dictionary<int, int> powerUpsAdded, GameCurrencyAmountGroupMessage clientCostSpent)
			: this()
		{
			this.itemId = itemId;
			this.hash = hash;
			this.powerUpsAdded = new IntToIntDictionaryMessage();
			// The Dictionary copy constructor throws ArgumentNullException for a null
			// powerUpsAdded. A copy of {3: 2} gives data {3: 2}.
			this.powerUpsAdded.data = new System.Collections.Generic.Dictionary<int, int>(powerUpsAdded);
			this.clientCostSpent = clientCostSpent;
		}
	}
}
