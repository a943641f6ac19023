using Belsavel.Core.Protobuf;

namespace Belsavel.Core.AppConstants
{
	public class SharedConstantsMessage : ProtobufMessage
	{
	}
}
