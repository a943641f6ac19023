using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;

namespace Belsavel.GlobalCraftQueue
{
	public class EnqueueGlobalCraftChangeEventMessage : ProtobufMessage, IChangeEvent
	{
		/// <summary>
		/// Client side only: the type model writes no field of this message.
		/// </summary>
		public ChangeEventMessage ChangeEventMessage { get; private set; }

		public EnqueueGlobalCraftChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
