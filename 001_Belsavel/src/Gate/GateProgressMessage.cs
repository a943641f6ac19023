/*
 * Declares the gate progress protobuf message; it defines no fields of its own.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Gate
{
	public class GateProgressMessage : ProtobufMessage
	{
	}
}
