/*
 * Declares the gate protobuf message type; it defines no fields of its own.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Gate
{
	public class GateMessage : ProtobufMessage
	{
	}
}
