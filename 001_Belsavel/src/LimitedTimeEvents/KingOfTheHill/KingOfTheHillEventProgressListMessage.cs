/*
 * Names a ProtobufList whose entries are KingOfTheHillEventProgressMessage.
 */
namespace Belsavel.LimitedTimeEvents.KingOfTheHill
{
	public class KingOfTheHillEventProgressListMessage : ProtobufList<KingOfTheHillEventProgressMessage>
	{
	}
}
