using System;
using System.Collections.Generic;
using System.Linq;
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Game.Bingo;
using Belsavel.Game.ChangeEvents;
using Belsavel.Game.Tournament;
using Xunit;

namespace Belsavel.Tests.Bingo
{
	/// <summary>Entering the rooms of a running tournament, in the room of RoomRound's app.</summary>
	public class VisitedTournamentGroupsTests
	{
		[Fact]
		public void EnteringATournamentRoomRecordsItsGroupOnce()
		{
			RoomRound.InApp((events, appController, room) =>
			{
				GameContextController store = events.gameContext;
				// As AppGameContextModelLoader registers them.
				var schedule = new TournamentRoomDataMap();
				schedule.InitGameContextModel(store, "TournamentData", CacheDataType.System);
				var users = new UserTournamentRoomMap();
				users.InitGameContextModel(store, "UserTournamentData", CacheDataType.User);
				var rewards = new UserTournamentRewardMap();
				rewards.InitGameContextModel(store, "UserTournamentRewardData", CacheDataType.User);
				var models = new List<IDisposable> { schedule, users, rewards };
				try
				{
					TournamentManagerFactory.Reset();
					TournamentManagerFactory.SetManager(new TournamentManager(schedule, users, rewards));
					VisitedTournamentGroups.Instance.InitGameContextModel(store, "VisitedTournamentGroupIdList", CacheDataType.User);
					long now = TimeUtils.Now;
					RoomRound.Push(store, new[] { "TournamentData", "UserTournamentData", "VisitedTournamentGroupIdList" },
						new TournamentDataMessage
						{
							tournamentGroupData = new[] { new TournamentGroupDataMessage { tournamentGroupId = 2 } },
							tournamentRoomData = new[] { new TournamentRoomDataMessage { tournamentId = 5, tournamentGroupId = 2, roomId = RoomRound.kRoom, startTime = now - 10, endTime = now + 600 } }
						},
						new UserTournamentDataMessage { activeTournamentsData = new List<UserTournamentRoomDataMessage>() },
						new VisitedTournamentGroupIdListMessage());

					room.SetCurrentRoomId(RoomRound.kRoom);
					room.Reset();
					room.SetCurrentRoomId(RoomRound.kRoom);

					Assert.True(VisitedTournamentGroups.Instance.HasTournamentGroupBeenVisited(2));
					Assert.Equal(2, Assert.Single(events.ChangeEvents.ToArray().OfType<VisitTournamentGroupChangeEventMessage>()).tournamentGroupId);
				}
				finally
				{
					models.ForEach(model => model.Dispose());
				}
			});
		}
	}
}
