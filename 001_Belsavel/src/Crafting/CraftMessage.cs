using Belsavel.Core.Protobuf;
using Belsavel.Currency;

namespace Belsavel.Crafting
{
	public class CraftMessage : ProtobufMessage, ICraftMessage
	{
		public int craftId;
		public CraftProductMessage product;
		/// <summary>
		/// Seconds the craft takes in a queue.
		/// </summary>
		public int maturity;
		/// <summary>
		/// The price of finishing the whole craft at once; a craft part done costs its share.
		/// </summary>
		public CostMessage fertilizeCost;

		public CraftMessage BaseCraft
		{
			get
			{
				return this;
			}
		}
	}
}
