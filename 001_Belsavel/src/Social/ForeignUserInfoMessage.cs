/*
 * A protobuf message holding a user's id, name, fbuid and level.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Social
{
	public class ForeignUserInfoMessage : ProtobufMessage
	{
		public int userId;
		public string name;
		public string fbuid;
		public int level;
	}
}
