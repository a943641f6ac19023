/*
 * A payout id with the symbol ids that make it up.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.Slots
{
	public class WinningSymbolsForPayoutMessage : ProtobufMessage
	{
		public int payoutId;
		public int[] winningSymbolIds;
	}
}
