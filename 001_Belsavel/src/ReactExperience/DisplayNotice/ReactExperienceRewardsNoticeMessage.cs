/*
 * Declares a ProtobufMessage that adds no fields of its own.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.ReactExperience.DisplayNotice
{
	public class ReactExperienceRewardsNoticeMessage : ProtobufMessage
	{
	}
}
