/*
 * Checks, against a fake game server, that the flash leaderboard manager skips a fetch when its
 * board was just pushed and fetches when forced. The test puts app constants with a 60-second
 * buffer time and an empty board into a started store. It hooks the API success event to record
 * each request's method. It then pumps the engine until a callback runs or about three seconds
 * pass, and compares the return values, the callback count and the recorded methods.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.API;
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using Belsavel.Game;
using Belsavel.Game.Tournament;
using Belsavel.Tests.Start;
using Xunit;

namespace Belsavel.Tests.Tournament
{
	/// <summary>
	/// Fetching the flash team leaderboard as its view asks for it: a board just received is not
	/// asked for again within the buffer time, a forced refresh goes to the server.
	/// </summary>
	public class FlashTournamentLeaderboardFetchTests
	{
		/// <summary>
		/// Wraps one message under one key in a game context message and feeds its serialized bytes
		/// to the store, the way a server update arrives.
		/// </summary>
		static void Push(GameContextController store, string key, ProtobufMessage message)
		{
			var context = new GameContextMessage();
			context.keys = new[] { key };
			context.values = new[] { new SelfDescribingProtobufMessage(message) };
			store.UpdateFromServer(ProtobufMessage.Serialize(context));
		}

		[Fact]
		public void AFreshBoardIsNotAskedForAgainButAForcedRefreshAsksTheServer()
		{
			using (new FakeGameServer())
			{
				GameContextController store = StartHelpers.StartControllers(1).gameContext;
				GameContextModel<AppConstantsMessage, AppConstants>.Instance.InitGameContextModel(store, "AppConstants", CacheDataType.System);
				// The 60-second buffer time is what lets the board pushed below count as fresh
				// when the first fetch is asked for.
				Push(store, "AppConstants", new AppConstantsMessage { tournamentLeaderboardsUpdateBufferTime = 60 });
				var manager = new FlashTournamentLeaderboardManager();
				manager.InitGameContextModel(store, "UserFlashTournamentLeaderboardData", CacheDataType.User);
				Push(store, "UserFlashTournamentLeaderboardData", new FlashTournamentLeaderboardMessage { leaderboardInfo = new List<UserFlashTournamentLeaderboardMessage>() });
				var asked = new List<string>();
				// Records the method of every request that succeeds, so the test can check that
				// exactly one request went out and which one it was.
				StormAPI.APIRequestCallback answered = (request, response) => asked.Add(request.RequestMessage.method);
				StormAPI.OnAPIRequestSuccess += answered;
				int called = 0;
				try
				{
					bool askedWhileFresh = manager.UpdateLeaderboard(() => called++);
					// The second argument forces the fetch past the buffer check, so this call is
					// expected to go to the server.
					bool askedWhenForced = manager.UpdateLeaderboard(() => called++, true);
					// Pumps the engine in 10 ms steps, at most 300 times, until a callback has
					// run, since the answer arrives asynchronously.
					for (int i = 0; i < 300 && called == 0; i++)
					{
						System.Threading.Thread.Sleep(10);
						Engine.Run(1);
					}

					Assert.False(askedWhileFresh);
					Assert.True(askedWhenForced);
					// One call only: the skipped fetch is expected never to run its callback.
					Assert.Equal(1, called);
					Assert.Equal(new[] { "GetFlashTournamentLeaderboard" }, asked);
				}
				finally
				{
					// Unhooking in finally keeps the static success event from holding this test's
					// list after the test ends, even when an assertion fails.
					StormAPI.OnAPIRequestSuccess -= answered;
					manager.Dispose();
				}
			}
		}
	}
}
