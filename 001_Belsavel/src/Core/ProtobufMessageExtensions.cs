using Belsavel.Core.Protobuf;

namespace Belsavel.Core
{
	public static class ProtobufMessageExtensions
	{
		/// <summary>
		/// A deep copy made by writing the message and reading it back through the type model, so
		/// only the fields on the wire are copied.
		/// </summary>
		public static T Clone<T>(this T message) where T : ProtobufMessage
		{
			return ProtobufMessage.Deserialize<T>(ProtobufMessage.Serialize(message));
		}
	}
}
