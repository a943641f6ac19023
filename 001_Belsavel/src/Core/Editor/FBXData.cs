/*
 * Protobuf message that declares no members beyond ProtobufMessage.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.Editor
{
	public class FBXData : ProtobufMessage
	{
	}
}
