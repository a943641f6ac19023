/*
 * Protobuf message defining a special tile: prefabs for showing, adding and claiming it, an effect
 * amount, number hiding and a currency reward.
 */
using Belsavel.Core.Protobuf;
using Belsavel.Currency;

namespace Belsavel.Game.Bingo
{
	public class SpecialTileMessage : ProtobufMessage
	{
		public int specialTileId;
		public string tilePrefabName;
		public string addPrefabName;
		public string claimPrefabName;
		public int effectAmount;
		public bool hidesNumber;
		public GameCurrencyAmountGroupMessage rewardCurrencyAmountGroup;
	}
}
