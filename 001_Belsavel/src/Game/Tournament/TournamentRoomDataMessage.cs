/*
 * Describes one tournament run in a room: its ids, start and end times, a processed flag, and its
 * cost, reward and score-multiplier schedules.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.Tournament
{
	public class TournamentRoomDataMessage : ProtobufMessage
	{
		public int tournamentId;
		public int tournamentGroupId;
		public int roomId;
		public long startTime;
		public long endTime;
		public bool isProcessed;
		public TournamentCostScheduleMessage tournamentCostSchedule;
		public TournamentRewardScheduleMessage rewardSchedule;
		public TournamentScoreMultiplierDataMessage scoreMultipliers;
	}
}
