/*
 * A protobuf list type whose elements are GateProgressMessage entries.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Gate
{
	public class GateProgressListMessage : ProtobufList<GateProgressMessage>
	{
	}
}
