using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	/// <summary>
	/// Header that every change event carries: its queue version and the time it was made.
	/// </summary>
	public class ChangeEventMessage : ProtobufMessage
	{
		public uint version;
		public long time;
	}
}
