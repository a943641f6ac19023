/*
 * Protobuf message listing every game type definition.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.Bingo
{
	public class GameTypeListMessage : ProtobufMessage
	{
		public GameTypeMessage[] values;
	}
}
