/*
 * Change event for a finished tournament round: tournament, match, round, score and auto-daubed
 * card count. It also holds a nested complete-game event built from the rest of the arguments,
 * which pass through in that event's order, so its dictionary and list copying applies unchanged.
 */
using System.Collections.Generic;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;
using Belsavel.Currency;
using Belsavel.Game.Bingo;

namespace Belsavel.Game.ChangeEvents
{
	public class CompleteTournamentRoundChangeEventMessage : ProtobufMessage, IChangeEvent
	{
		public ChangeEventMessage ChangeEventMessage;
		public CompleteBingoGameChangeEventMessage completeGameMessage;
		public int tournamentId;
		public int matchNumber;
		public int roundNumber;
		public int score;
		public int autoDaubCardCount;

		ChangeEventMessage IChangeEvent.ChangeEventMessage
		{
			get { return ChangeEventMessage; }
		}

		public CompleteTournamentRoundChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}

		public CompleteTournamentRoundChangeEventMessage(int tournamentId, int matchNumber, int roundNumber, int score, int autoDaubCardCount, int roomId, int rewardedExperience,
			GameCurrencyAmountGroupMessage rewardedCurrencyAmountGroup, PowerUpUseListMessage usedPowerUpMessage, int cardsPlayed, int userDaubs,
			int cardsBingoed, int boostsUsed, int numberBingos, Dictionary<int, int> bonusDaubByType, Dictionary<int, int> bingoWinPatternList,
			List<int> bingoWinRankList, List<int> bingosByBallIndexList) : this()
		{
			this.tournamentId = tournamentId;
			this.matchNumber = matchNumber;
			this.roundNumber = roundNumber;
			this.score = score;
			this.autoDaubCardCount = autoDaubCardCount;
			// The first five arguments stay on this event; everything from roomId on goes to the
			// nested game summary, where null collections make construction throw.
			this.completeGameMessage = new CompleteBingoGameChangeEventMessage(roomId, rewardedExperience, rewardedCurrencyAmountGroup, usedPowerUpMessage,
				cardsPlayed, userDaubs, cardsBingoed, boostsUsed, numberBingos, bonusDaubByType, bingoWinPatternList, bingoWinRankList, bingosByBallIndexList);
		}
	}
}
