/*
 * One power-up package: item id, name, image, a cost and a discounted cost.
 */
using Belsavel.Core.Protobuf;
using Belsavel.Currency;

namespace Belsavel.Game.PowerUps
{
	public class PowerUpPackageMessage : ProtobufMessage
	{
		public int itemId;
		public string name;
		public string imageName;
		public GameCurrencyAmountGroupMessage cost;
		public GameCurrencyAmountGroupMessage discountedCost;
	}
}
