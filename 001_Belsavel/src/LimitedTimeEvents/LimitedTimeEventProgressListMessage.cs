/*
 * Names a ProtobufList whose entries are LimitedTimeEventProgressMessage.
 */
namespace Belsavel.LimitedTimeEvents
{
	public class LimitedTimeEventProgressListMessage : ProtobufList<LimitedTimeEventProgressMessage>
	{
	}
}
