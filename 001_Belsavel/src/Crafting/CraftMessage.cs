using Belsavel.Core.Protobuf;

namespace Belsavel.Crafting
{
	public class CraftMessage : ProtobufMessage, ICraftMessage
	{
		public int craftId;
		public CraftProductMessage product;

		public CraftMessage BaseCraft
		{
			get
			{
				return this;
			}
		}
	}
}
