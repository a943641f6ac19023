/*
 * Declares a ProtobufMessage that adds no fields of its own.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.LimitedTimeEvents.KingOfTheHill.DisplayNotice
{
	public class KingOfTheHillEventEndRewardWithImagesNoticeMessage : ProtobufMessage
	{
	}
}
