/*
 * Protobuf message holding the tips that can show while the player waits.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.Bingo
{
	public class WaitingTipListMessage : ProtobufMessage
	{
		public WaitingTipMessage[] waitingTips;
	}
}
