/*
 * A typed list of winning symbols, built on ProtobufList.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.Slots
{
	public class WinningSymbolListMessage : ProtobufList<WinningSymbolMessage>
	{
	}
}
