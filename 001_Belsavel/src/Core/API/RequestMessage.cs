using Belsavel.Core.Protobuf;

namespace Belsavel.Core.API
{
	/// <summary>
	/// Header of every API request: the server method and the change events sent with it.
	/// </summary>
	public class RequestMessage : ProtobufMessage
	{
		public string method;
		public SelfDescribingProtobufMessage[] changeEvents;

		/// <summary>
		/// Not on the wire: StormAPI sets it on the requests it sends one at a time, which are the
		/// ones that carry change events.
		/// </summary>
		public bool IsBlockingCall;
	}
}
