/*
 * Per-room reward rates for daubs, win patterns, games and bingoed cards, plus energy-bet payout
 * multipliers as an int-to-int map.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
	public class RoomRewardMessage : ProtobufMessage
	{
		public int experiencePerValidDaub;
		public int cashPerValidDaub;
		public int roomSpecificAddCashBonusAmount;
		public int cashPerBingoedWinPattern;
		public int experiencePerGame;
		public int cashPerGame;
		public int energyPerBingoedCard;
		public IntToIntDictionaryMessage energyBetPayoutMultipliers;
	}
}
