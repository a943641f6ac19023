/*
 * Plain protobuf message of three public fields, with no constructor or logic.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.GameContext
{
	public class ReceivedRequestMessage : ProtobufMessage
	{
		public string requestId;
		public int itemId;
		public string senderProfileId;
	}
}
