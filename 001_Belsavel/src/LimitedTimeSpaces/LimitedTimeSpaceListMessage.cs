/*
 * Names a ProtobufList whose entries are LimitedTimeSpaceMessage.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.LimitedTimeSpaces
{
	public class LimitedTimeSpaceListMessage : ProtobufList<LimitedTimeSpaceMessage>
	{
	}
}
