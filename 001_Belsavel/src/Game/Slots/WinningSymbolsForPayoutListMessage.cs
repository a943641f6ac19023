/*
 * A typed list of payout-to-symbols entries, built on ProtobufList.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.Slots
{
	public class WinningSymbolsForPayoutListMessage : ProtobufList<WinningSymbolsForPayoutMessage>
	{
	}
}
