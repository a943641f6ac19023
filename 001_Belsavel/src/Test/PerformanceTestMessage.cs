/*
 * Declares an empty protobuf message type with no members of its own.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Test
{
	public class PerformanceTestMessage : ProtobufMessage
	{
	}
}
