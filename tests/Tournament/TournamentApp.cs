/*
 * Base for the tournament tests. Start builds the controllers, the store, the player info, the
 * wallet and every tournament model, registers them with their locators and factories, and records
 * each disposable model. LoadTournament adds a running regular tournament on top of that. Tests
 * push server data with Push and read queued change events with Queued. xUnit disposes each test
 * instance after its test, and Dispose undoes Start in order: dialogs first, then the hub, then
 * the models, and last the static manager registrations.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using Belsavel.Currency;
using Belsavel.Game;
using Belsavel.Game.Tournament;
using Belsavel.Tests.Start;
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.Tests.Tournament
{
	/// <summary>
	/// The tournament models and managers joined as AppGameContextModelLoader joins them, for player
	/// 10 (level 12) with a wallet and the main canvas; regular tournament 5 (room 7, 30 coins a
	/// match, 500/300/100 coins for the first three places, rival 11 at 300) on request.
	/// </summary>
	public abstract class TournamentApp : IDisposable
	{
		/// <summary>
		/// Currency 3 stands for coins in every wallet push, cost and prize here.
		/// </summary>
		protected const int kCoins = 3;
		protected static readonly TournamentId kTournament = new TournamentId(5);

		protected ChangeEventController _events;
		protected GameContextController _store;
		protected CurrencyManager _wallet;
		protected UserFlashTournamentRewardMap _flashRewards;
		protected IDisposable _hub;
		/// <summary>
		/// Every model Start creates, so Dispose can release each one.
		/// </summary>
		protected readonly List<IDisposable> _models = new List<IDisposable>();

		public virtual void Dispose()
		{
			// Closing the dialogs detaches the name prompt from Facebook logins and takes them off the presentation queue.
			foreach (Dialog dialog in UnityEngine.Object.FindObjectsOfType<Dialog>())
				dialog.Hide();
			// Closing the hub detaches it from the tournament events.
			if (_hub != null)
			{
				_hub.Dispose();
				// Two frames are run after the hub is disposed, before the models it shows are
				// released.
				Engine.Run(2);
			}
			_models.ForEach(model => model.Dispose());
			// Clearing the static registrations keeps the next test from reaching this test's
			// disposed managers.
			FlashTournamentLeaderboardManagerLocator.SetManager(null);
			TournamentManagerFactory.Reset();
		}

		protected static void Push(GameContextController store, string key, ProtobufMessage message)
		{
			var context = new GameContextMessage();
			context.keys = new[] { key };
			context.values = new[] { new SelfDescribingProtobufMessage(message) };
			store.UpdateFromServer(ProtobufMessage.Serialize(context));
		}

		protected T Queued<T>()
		{
			// ToArray takes a snapshot of the queue, and Single makes the test fail when the event
			// type was queued zero or several times.
			return _events.ChangeEvents.ToArray().OfType<T>().Single();
		}

		protected void Start(long coins)
		{
			// One controller set per test; its game context is the store that every model below
			// binds to.
			_events = StartHelpers.StartControllers(1);
			_store = _events.gameContext;
			new GameObject("MainCanvas").AddComponent<ViewManager>().isMainViewManager = true;
			UserInfo.Instance.InitGameContextModel(_store, "UserInfo", CacheDataType.User);
			Push(_store, "UserInfo", new AppUserInfoMessage { baseUserInfoMessage = new UserInfoMessage { id = 10, level = 12 } });
			_wallet = new CurrencyManager();
			_wallet.InitGameContextModel(_store);
			// Registered so that code asking the factory for a currency manager gets this wallet.
			CurrencyManagerFactory.SetCurrencyManager(_wallet);
			Push(_store, "UserGameCurrencyList", new UserGameCurrencyListMessage { values = new[] { new GameCurrencyAmountMessage(kCoins, coins) } });

			var schedule = new TournamentRoomDataMap();
			schedule.InitGameContextModel(_store, "TournamentData", CacheDataType.System);
			var users = new UserTournamentRoomMap();
			users.InitGameContextModel(_store, "UserTournamentData", CacheDataType.User);
			var rewards = new UserTournamentRewardMap();
			rewards.InitGameContextModel(_store, "UserTournamentRewardData", CacheDataType.User);
			var bracket = new UserFlashTournamentDataMap();
			bracket.InitGameContextModel(_store, "UserFlashTournamentData", CacheDataType.User);
			// Also kept in a field so tests can reach the flash rewards directly.
			var flashRewards = _flashRewards = new UserFlashTournamentRewardMap();
			flashRewards.InitGameContextModel(_store, "UserFlashTournamentRewardData", CacheDataType.User);
			var leaderboards = new TournamentLeaderboardManager();
			TournamentLeaderboardManagerLocator.SetManager(leaderboards);
			leaderboards.InitGameContextModel(_store, "TournamentLeaderboards", CacheDataType.User);
			var flashLeaderboard = new FlashTournamentLeaderboardManager();
			FlashTournamentLeaderboardManagerLocator.SetManager(flashLeaderboard);
			flashLeaderboard.InitGameContextModel(_store, "UserFlashTournamentLeaderboardData", CacheDataType.User);
			_models.AddRange(new IDisposable[] { _wallet, schedule, users, rewards, bracket, flashRewards, leaderboards, flashLeaderboard });
			var flash = new FlashTournamentManager(bracket, flashRewards, null);
			// Reset drops any manager an earlier test left in the factory before both the regular
			// and the flash manager are set. The flash tests then reach bracket 3 through the same
			// factory.
			TournamentManagerFactory.Reset();
			TournamentManagerFactory.SetManager(new TournamentManager(schedule, users, rewards));
			TournamentManagerFactory.SetManager(flash);
			FlashTournamentManagerFactory.SetManager(flash);
		}

		/// <summary>Start with tournament 5 running (with the given score multipliers), no match played yet.</summary>
		protected ITournamentManager LoadTournament(long coins, TournamentScoreMultiplierDataMessage multipliers = null)
		{
			Start(coins);
			long now = TimeUtils.Now;
			// One cost step at match 1, so every match costs 30 coins.
			var cost = new TournamentCostScheduleMessage { keys = new[] { 1 }, values = new[] { new GameCurrencyAmountGroupMessage(kCoins, 30) } };
			var prizes = new TournamentRewardScheduleMessage();
			prizes.data[1] = new Belsavel.Game.Rewards.AppRewardMessage { currencyReward = new GameCurrencyAmountGroupMessage(kCoins, 500) };
			prizes.data[2] = new Belsavel.Game.Rewards.AppRewardMessage { currencyReward = new GameCurrencyAmountGroupMessage(kCoins, 300) };
			prizes.data[3] = new Belsavel.Game.Rewards.AppRewardMessage { currencyReward = new GameCurrencyAmountGroupMessage(kCoins, 100) };
			// Tournament 5 runs from 10 seconds ago to 600 seconds from now in group 1. The group
			// is listed too, because TournamentDataTests shows that a room without its group is
			// dropped.
			Push(_store, "TournamentData", new TournamentDataMessage
			{
				tournamentGroupData = new[] { new TournamentGroupDataMessage { tournamentGroupId = 1 } },
				tournamentRoomData = new[] { new TournamentRoomDataMessage { tournamentId = 5, tournamentGroupId = 1, roomId = 7, startTime = now - 10, endTime = now + 600, tournamentCostSchedule = cost, rewardSchedule = prizes, scoreMultipliers = multipliers } },
			});
			// An empty list: the player has played no tournament yet.
			Push(_store, "UserTournamentData", new UserTournamentDataMessage { activeTournamentsData = new List<UserTournamentRoomDataMessage>() });
			// Rival 11 is ranked first with 300 on the global board, and the friends board is
			// empty.
			Push(_store, "TournamentLeaderboards", new TournamentLeaderboardListMessage { values = new[] { new TournamentLeaderboardMessage { tournamentId = 5, globalLeaderboard = new List<UserTournamentLeaderboardMessage> { new UserTournamentLeaderboardMessage { userId = 11, rank = 1, scores = new[] { 300 } } }, friendLeaderboard = new List<UserTournamentLeaderboardMessage>() } } });
			return TournamentManagerFactory.GetManager();
		}

		/// <summary>The hub's round tiles come from the object pool (under the controller's pool prefix), as preloaded prefabs do.</summary>
		protected static void PoolRoundTiles()
		{
			// Each tile is a new instance of the prefab, added to the pool under the key the hub
			// looks it up by.
			for (int i = 0; i < 3; i++)
				ObjectPoolFactory.GetObjectPool().AddObject(UnityEngine.Object.Instantiate(Resources.Load<GameObject>("TournamentRoundView")), "TournamentRoundViewTournamentRoundView", 3);
		}
	}
}
