/*
 * Names a ProtobufList whose entries are GlobalEventProgressMessage.
 */
namespace Belsavel.LimitedTimeEvents.GlobalEvents
{
	public class GlobalEventProgressListMessage : ProtobufList<GlobalEventProgressMessage>
	{
	}
}
