/*
 * Protobuf message pairing one item id with how many the player holds.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
	public class AppUserItemAmountMessage : ProtobufMessage
	{
		public int metaItemId;
		public int count;
	}
}
