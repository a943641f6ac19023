using Belsavel.Core.Protobuf;

namespace Belsavel.Crafting
{
	public class CraftMessage : ProtobufMessage
	{
		public int craftId;
		public CraftProductMessage product;
	}
}
