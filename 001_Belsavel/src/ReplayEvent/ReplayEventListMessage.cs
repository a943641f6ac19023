/*
 * Names a ProtobufList whose entries are ReplayEventMessage.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.ReplayEvent
{
	public class ReplayEventListMessage : ProtobufList<ReplayEventMessage>
	{
	}
}
