/*
 * Plain protobuf message of four public fields, with no constructor or logic.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.GameContext
{
	public class GiftMessage : ProtobufMessage
	{
		public string giftId;
		public int itemId;
		public string senderFBName;
		public string senderProfileId;
	}
}
