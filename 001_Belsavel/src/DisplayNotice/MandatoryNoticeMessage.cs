/*
 * Protobuf message type for a mandatory notice; no fields of its own.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.DisplayNotice
{
	public class MandatoryNoticeMessage : ProtobufMessage
	{
	}
}
