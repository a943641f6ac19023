using System.Collections.Generic;
using System.Linq;
using Belsavel.Core;
using Belsavel.Core.API;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using Belsavel.Currency;
using Belsavel.Game.ChangeEvents;
using Belsavel.Game.Tournament;
using Belsavel.Tests.Start;
using Xunit;

namespace Belsavel.Tests.Tournament
{
	/// <summary>
	/// Entering a flash tournament bracket as the countdown state does before the first game: the
	/// fee is paid locally and the server is told through the EnterFlashTournament request.
	/// </summary>
	public class FlashTournamentEntryTests
	{
		class Observer : IAPIRequestObserver
		{
			public readonly List<IAPIRequest> answered = new List<IAPIRequest>();
			public void OnAPIRequestSuccess(IAPIRequest request, ResponseMessage response) { answered.Add(request); }
			public void OnAPIRequestError(IAPIRequest request, ResponseMessage response) { }
		}

		static void Push(GameContextController store, string key, ProtobufMessage message)
		{
			var context = new GameContextMessage();
			context.keys = new[] { key };
			context.values = new[] { new SelfDescribingProtobufMessage(message) };
			store.UpdateFromServer(ProtobufMessage.Serialize(context));
		}

		static void RunUntilAnswered()
		{
			for (int i = 0; i < 300 && StormAPI.Instance.isBlockingCallInProgress; i++)
			{
				System.Threading.Thread.Sleep(10);
				Engine.Run(1);
			}
		}

		[Fact]
		public void TheFirstMatchOfABracketIsPaidForAndSentToTheServerTheNextOnlyQueued()
		{
			using (new FakeGameServer())
			{
				ChangeEventController events = StartHelpers.StartControllers(1);
				GameContextController store = events.gameContext;
				UserInfo.Instance.InitGameContextModel(store, "UserInfo", CacheDataType.User);
				Push(store, "UserInfo", new Belsavel.Game.AppUserInfoMessage { baseUserInfoMessage = new UserInfoMessage { id = 10, level = 12 } });
				var wallet = new CurrencyManager();
				wallet.InitGameContextModel(store);
				CurrencyManagerFactory.SetCurrencyManager(wallet);
				Push(store, "UserGameCurrencyList", new UserGameCurrencyListMessage { values = new[] { new GameCurrencyAmountMessage(3, 100) } });
				var bracket = new UserFlashTournamentDataMap();
				bracket.InitGameContextModel(store, "UserFlashTournamentData", CacheDataType.User);
				var rewards = new UserFlashTournamentRewardMap();
				rewards.InitGameContextModel(store, "UserFlashTournamentRewardData", CacheDataType.User);
				FlashTournamentManagerFactory.SetManager(new FlashTournamentManager(bracket, rewards, null));
				long now = TimeUtils.Now;
				Push(store, "UserFlashTournamentData", new UserFlashTournamentDataMessage
				{
					eventId = 2, bracketId = 3, roomId = 9, endTime = now + 900, bracketEndTimes = new List<int> { (int)now - 10, (int)now + 600 },
					costSchedule = new TournamentCostScheduleMessage { keys = new[] { 1 }, values = new[] { new GameCurrencyAmountGroupMessage(3, 30) } },
				});
				IFlashTournamentManager manager = FlashTournamentManagerFactory.GetManager();
				TournamentId id = manager.LoadTournamentDataByRoomId(9).TournamentId;
				var observer = new Observer();

				Assert.True(manager.StartTournament(id, 1, observer));
				RunUntilAnswered();
				Assert.True(manager.StartTournament(id, 2, observer));

				Assert.Equal(40, wallet.GetUserCurrency(3).Amount);
				Assert.Equal(2, manager.LoadUserTournamentDataByTournamentId(id).MatchData.Count(match => match.IsPaid));
				Assert.Equal("EnterFlashTournament", observer.answered[0].RequestMessage.method);
				Assert.Null(observer.answered[1]);
				// The first entry's change event went out with the request; the second waits in the queue.
				var entered = Assert.Single(events.ChangeEvents.ToArray().OfType<EnterBingoFlashTournamentChangeEventMessage>());
				Assert.Equal(new[] { 9, 3, 2 }, new[] { entered.roomId, entered.tournamentId, entered.matchNumber });
				bracket.Dispose();
				rewards.Dispose();
				wallet.Dispose();
			}
		}
	}
}
