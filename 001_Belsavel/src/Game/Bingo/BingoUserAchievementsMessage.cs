/*
 * Protobuf message of a player's lifetime bingo stats: card, daub and boost totals, power-up uses,
 * int-to-int tallies such as bonus daubs, win patterns and ranks, and chest and tournament
 * records.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.Bingo
{
	public class BingoUserAchievementsMessage : ProtobufMessage
	{
		public int cardsBingoed;
		public int userDaubs;
		public int cardsPlayed;
		public int boostsUsed;
		public PowerUpUseListMessage powerUpsUsed;
		public IntToIntDictionaryMessage bonusDaubs;
		public IntToIntDictionaryMessage bingosAtNumberOfBallsCalledMap;
		public IntToIntDictionaryMessage winPatternGainedList;
		public IntToIntDictionaryMessage winRanks;
		public IntToIntDictionaryMessage bingoBallCalledCounts;
		public int openedChestsCount;
		public int maxCashPerGame;
		public int tournamentsPlayedCount;
		public int highestTournamentRank;
	}
}
