/*
 * Maps string keys to TrackingPreferenceDetailsMessage values and adds no members.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.AppConstants
{
	public class TrackingPreferenceMessage : ProtobufMapMessage<string, TrackingPreferenceDetailsMessage>
	{
	}
}
