/*
 * A message with no fields of its own; it carries nothing beyond the ProtobufMessage base.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
	public class PollingResponseMessage : ProtobufMessage
	{
	}
}
