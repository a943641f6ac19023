/*
 * Change event recording a claimed daily bonus and its currency reward. The reward constructor
 * chains to the parameterless one, which creates the base change-event record the interface
 * exposes.
 */
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;
using Belsavel.Currency;

namespace Belsavel.Game.ChangeEvents
{
	public class ClaimDailyBonusChangeEventMessage : ProtobufMessage, IChangeEvent
	{
		public ChangeEventMessage ChangeEventMessage;
		public GameCurrencyAmountGroupMessage reward;

		ChangeEventMessage IChangeEvent.ChangeEventMessage
		{
			get { return ChangeEventMessage; }
		}

		public ClaimDailyBonusChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}

		public ClaimDailyBonusChangeEventMessage(GameCurrencyAmountGroupMessage reward)
			: this()
		{
			this.reward = reward;
		}
	}
}
