/*
 * Names a ProtobufList whose entries are ReplayEventProgressMessage.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.ReplayEvent
{
	public class ReplayEventProgressListMessage : ProtobufList<ReplayEventProgressMessage>
	{
	}
}
