/*
 * A protobuf list type whose elements are WorldMessage entries.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
	public class WorldListMessage : ProtobufList<WorldMessage>
	{
	}
}
