/*
 * One winning symbol: its id, a letter, a symbol image, a reward image and a currency reward.
 */
using Belsavel.Core.Protobuf;
using Belsavel.Currency;

namespace Belsavel.Game.Slots
{
	public class WinningSymbolMessage : ProtobufMessage
	{
		public int symbolId;
		public string letter;
		public string symbolImage;
		public string rewardImage;
		public GameCurrencyAmountGroupMessage rewardGroupMessage;
	}
}
