/*
 * Change event summing up a finished bingo game: the room, the experience and currency rewarded,
 * the power-ups used, card and daub counts, and tallies by type. The value constructor copies the
 * caller's dictionaries into new int-to-int messages and the lists into arrays, so later edits to
 * those collections don't reach the event. Both tournament round events build one of these for
 * their shared game summary.
 */
using System.Collections.Generic;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;
using Belsavel.Currency;
using Belsavel.Game.Bingo;

namespace Belsavel.Game.ChangeEvents
{
	public class CompleteBingoGameChangeEventMessage : ProtobufMessage, IChangeEvent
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

		ChangeEventMessage IChangeEvent.ChangeEventMessage
		{
			get { return ChangeEventMessage; }
		}

		public CompleteBingoGameChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}

		public CompleteBingoGameChangeEventMessage(int roomId, int rewardedExperience, GameCurrencyAmountGroupMessage rewardedCurrencyAmountGroup,
			PowerUpUseListMessage usedPowerUpMessage, int cardsPlayed, int userDaubs, int cardsBingoed, int boostsUsed, int numberBingos,
			Dictionary<int, int> bonusDaubByType, Dictionary<int, int> bingoWinPatternList, List<int> bingoWinRankList, List<int> bingosByBallIndexList) : this()
		{
			this.roomId = roomId;
			this.rewardedExperience = rewardedExperience;
			this.rewardedCurrencyAmountGroup = rewardedCurrencyAmountGroup;
			this.usedPowerUpMessage = usedPowerUpMessage;
			// The parameters run cardsPlayed, userDaubs, cardsBingoed, the reverse of the field
			// order, so positional callers must match the signature, not the fields.
			this.cardsPlayed = cardsPlayed;
			this.userDaubs = userDaubs;
			this.cardsBingoed = cardsBingoed;
			this.boostsUsed = boostsUsed;
			this.numberBingos = numberBingos;
			this.bonusDaubByType = new IntToIntDictionaryMessage();
			// Copies into a new Dictionary; a null argument makes this constructor throw
			// ArgumentNullException.
			this.bonusDaubByType.data = new Dictionary<int, int>(bonusDaubByType);
			this.bingoWinPatternList = new IntToIntDictionaryMessage();
			this.bingoWinPatternList.data = new Dictionary<int, int>(bingoWinPatternList);
			// ToArray takes a snapshot of each list; a null list throws NullReferenceException
			// here.
			this.bingoWinRankList = bingoWinRankList.ToArray();
			this.bingosByBallIndexList = bingosByBallIndexList.ToArray();
		}
	}
}
