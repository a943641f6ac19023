using Belsavel.Core.API;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.API
{
	public class UpdateFlashTournamentsMessage : ProtobufMessage
	{
		public RequestMessage RequestMessage;
	}
}
