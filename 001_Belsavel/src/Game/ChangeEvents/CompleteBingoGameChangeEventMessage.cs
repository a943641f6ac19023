using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;
using Belsavel.Currency;

namespace Belsavel.Game.ChangeEvents
{
	public class CompleteBingoGameChangeEventMessage : ProtobufMessage
	{
		public ChangeEventMessage ChangeEventMessage;
		public int roomId;
		public int rewardedExperience;
		public GameCurrencyAmountGroupMessage rewardedCurrencyAmountGroup;
		public object /*TODO*/ usedPowerUpMessage;
		public int cardsBingoed;
		public int userDaubs;
		public int cardsPlayed;
		public int boostsUsed;
		public int numberBingos;
		public object /*TODO*/ bonusDaubByType;
		public object /*TODO*/ bingoWinPatternList;
		public int[] bingoWinRankList;
		public int[] bingosByBallIndexList;
	}
}
