/*
 * Declares the unlock-all-levels protobuf message; it has no fields of its own.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Levels
{
	public class UnlockAllLevelsMessage : ProtobufMessage
	{
	}
}
