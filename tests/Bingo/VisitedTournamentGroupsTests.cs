/*
 * Checks that entering a room of a running tournament marks the tournament's group as visited and
 * tells the server exactly once. Tournament data, the player's tournaments and an empty visited
 * list are pushed into the app's store, then the room is entered twice with a reset between.
 */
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
				// Tournament 5 runs in the room's world.
				long now = TimeUtils.Now;
				// The three messages are pushed under the three keys, in the same order.
				RoomRound.Push(store, new[] { "TournamentData", "UserTournamentData", "VisitedTournamentGroupIdList" },
					new TournamentDataMessage
					{
						tournamentGroupData = new[] { new TournamentGroupDataMessage { tournamentGroupId = 2 } },
						tournamentRoomData = new[] { new TournamentRoomDataMessage { tournamentId = 5, tournamentGroupId = 2, roomId = RoomRound.kRoom, startTime = now - 10, endTime = now + 600 } }
					},
					new UserTournamentDataMessage { activeTournamentsData = new List<UserTournamentRoomDataMessage>() },
					new VisitedTournamentGroupIdListMessage());

				// The room is entered, reset and entered again, so the single change event below
				// shows that a second entry adds no event.
				room.SetCurrentRoomId(RoomRound.kRoom);
				room.Reset();
				room.SetCurrentRoomId(RoomRound.kRoom);

				Assert.True(VisitedTournamentGroups.Instance.HasTournamentGroupBeenVisited(2));
				Assert.Equal(2, Assert.Single(RoomRound.ChangeEvents(events).OfType<VisitTournamentGroupChangeEventMessage>()).tournamentGroupId);
			});
		}
	}
}
