using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;

namespace Belsavel.GlobalCraftQueue
{
	public class UnlockGlobalCraftSlotChangeEventMessage : ProtobufMessage, IChangeEvent
	{
		/// <summary>
		/// Client side only: the type model writes no field of this message.
		/// </summary>
		public ChangeEventMessage ChangeEventMessage { get; private set; }

		public UnlockGlobalCraftSlotChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
