/*
 * Names a ProtobufList whose entries are KingOfTheHillBracketMessage.
 */
namespace Belsavel.LimitedTimeEvents.KingOfTheHill
{
	public class KingOfTheHillBracketListMessage : ProtobufList<KingOfTheHillBracketMessage>
	{
	}
}
