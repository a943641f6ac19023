/*
 * Carries one user's view of a flash tournament. It holds the bracket name, id and shadow color,
 * the room and time window with each bracket's end time, entry level, display order and tutorial,
 * cost and reward schedules, and the matches played so far. A row of flags records which dialogs
 * the user has seen and whether they played in the event, the latest tournament and the final
 * bracket.
 */
using System.Collections.Generic;
using Belsavel.Core.Protobuf;
using Belsavel.Game.Bingo;
using Belsavel.Game.Rewards;

namespace Belsavel.Game.Tournament
{
	public class UserFlashTournamentDataMessage : ProtobufMessage
	{
		public string bracketName;
		public int roomId;
		public long startTime;
		public long endTime;
		public List<int> bracketEndTimes;
		public int minLevel;
		public int tournamentGroupId;
		public int displayOrder;
		public int tutorialId;
		public TournamentCostScheduleMessage costSchedule;
		public string userName;
		public int bracketId;
		public List<UserTournamentMatchMessage> matchesPlayed;
		public GameTypeDisplayInfoMessage gameTypeDisplayInfo;
		public long almostExpiredBeforeGameTime;
		public AppRewardMessage groupRewards;
		public TournamentRewardScheduleMessage bracketRewards;
		public string bracketNameInnerShadowColor;
		public bool hasPlayedInEvent;
		public bool hasPlayedInMostRecentTournament;
		public bool hasPlayedInFinalBracket;
		public bool hasSeenIntroDialog;
		public bool hasSeenAlmostExpiredDialog;
		public bool hasSeenExpiredDialog;
		public bool hasSeenGrandPrizeDialog;
		public bool hasSeenWinPatternDialog;
		public int currentMatchNumber;
		public int eventId;
	}
}
