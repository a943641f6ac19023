/*
 * Names a ProtobufList whose entries are LimitedTimeEventMessage.
 */
namespace Belsavel.LimitedTimeEvents
{
	public class LimitedTimeEventListMessage : ProtobufList<LimitedTimeEventMessage>
	{
	}
}
