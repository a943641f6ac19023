using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;
using Belsavel.Currency;
using Belsavel.Game.Bingo;

namespace Belsavel.Game.ChangeEvents
{
	public class CompleteBingoGameChangeEventMessage : ProtobufMessage
	{
		public ChangeEventMessage ChangeEventMessage;
		public int roomId;
		public int rewardedExperience;
		public GameCurrencyAmountGroupMessage rewardedCurrencyAmountGroup;
		public PowerUpUseListMessage usedPowerUpMessage;
		public int cardsBingoed;
		public int userDaubs;
		public int cardsPlayed;
		public int boostsUsed;
		public int numberBingos;
		public IntToIntDictionaryMessage bonusDaubByType;
		public IntToIntDictionaryMessage bingoWinPatternList;
		public int[] bingoWinRankList;
		public int[] bingosByBallIndexList;
	}
}
