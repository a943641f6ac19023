/*
 * Protobuf message carrying the player's item counts as an array of amounts.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
	public class AppUserItemListMessage : ProtobufMessage
	{
		public AppUserItemAmountMessage[] values;
	}
}
