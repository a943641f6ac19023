/*
 * A protobuf list type whose elements are GateMessage entries.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Gate
{
	public class GateListMessage : ProtobufList<GateMessage>
	{
	}
}
