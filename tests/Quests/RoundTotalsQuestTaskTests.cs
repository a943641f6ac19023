/*
 * Plays rounds and opens chests against five count quests at once, then reads each task's
 * progress. The test builds its own GameContextStore with user info, constants, achievements, room
 * collectibles and wallet data. It swaps its wallet, collectible manager and reward factory into
 * their shared factories. The finally block clears the quests, restores the previous factories and
 * disposes what the test made, in that order. Every quest has a target of 1000, so no task
 * completes and every count stays readable.
 */
using Belsavel.Core;
using Belsavel.Core.AppConstants;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Currency;
using Belsavel.Game;
using Belsavel.Game.Bingo;
using Belsavel.Game.Collectibles;
using Belsavel.Game.MysteryChest;
using Belsavel.Game.Quests;
using Belsavel.Game.Rewards;
using Belsavel.Game.Tournament;
using Belsavel.Quests;
using Belsavel.Rewards;
using Belsavel.Tests.Start;
using Xunit;

namespace Belsavel.Tests.Quests
{
	/// <summary>
	/// The count tasks of the app's task factory, fed by what broadcasts their events: a round's end
	/// (PostGameStateMachineBehaviour.HandleGameResult) and a chest's payout (MysteryChestManager).
	/// </summary>
	public class RoundTotalsQuestTaskTests
	{
		/// <summary>
		/// Used both as the currency id given 2 in the wallet and as a value passed to
		/// MysteryChestManager after its payouts.
		/// </summary>
		const int kKeys = 2;

		/// <summary>
		/// Each criterion's exactTarget is one accepted value; a task with no targets counts its
		/// kind in every room.
		/// </summary>
		static QuestMessage Quest(int id, QuestTaskType type, params string[] targets)
		{
			var criteria = new QuestCriterionMessage[targets.Length];
			for (int i = 0; i < targets.Length; i++)
				criteria[i] = new QuestCriterionMessage { exactTarget = targets[i] };
			return new QuestMessage { id = id, tasks = new[] { new QuestTaskMessage { taskType = type.GetIntValue(), target = 1000, criteria = criteria } } };
		}

		static double Progress(int questId)
		{
			return QuestManager.Instance.LoadQuestById(questId).Tasks[0].GetProgress();
		}

		/// <summary>
		/// winPatterns holds pattern and count pairs, so its length must be even: 4, 2, 9, 5
		/// records pattern 4 twice and pattern 9 five times.
		/// </summary>
		static void PlayRound(int roomId, int cards, int bingos, int daubs, params int[] winPatterns)
		{
			var result = new BingoGameResult();
			result.cardsPlayed = cards;
			result.numberOfBingos = bingos;
			result.numberOfDaubs = daubs;
			for (int i = 0; i < winPatterns.Length; i += 2)
				result.winPatternList[winPatterns[i]] = winPatterns[i + 1];
			PostGameStateMachineBehaviour.HandleGameResult(result, roomId, new TournamentId(null));
		}

		/// <summary>
		/// The chest's only payout has weight 1 and gives one collectible for the room it is opened
		/// in.
		/// </summary>
		static void OpenChest(int roomId, ICurrencyManager wallet)
		{
			var payout = new MysteryChestPayoutMessage { weight = 1, rewardMessage = new MysteryChestPayoutRewardMessage { rewardedCollectibleQuantity = 1 } };
			var chests = new MysteryChestManager(1, roomId, new IMysteryChestPayout[] { new MysteryChestPayout(payout) }, kKeys, 3, 50, wallet, ChangeEventController.Instance);
			chests.OpenChestPackage(chests.GetKeysMysteryChestPackage());
		}

		[Fact]
		public void ARoundsTotalsAndAChestsCollectiblesAdvanceEachTaskByItsOwnRule()
		{
			// A player with one collectible of room 101 and no round played yet.
			StartHelpers.StartControllers(1);
			var store = new GameContextStore();
			UserInfo.Instance.InitGameContextModel(store, "UserInfo", CacheDataType.User);
			SharedConstants.Instance.InitGameContextModel(store, "AppConstants", CacheDataType.User);
			BingoUserAchievements.Instance.InitGameContextModel(store, "BingoUserAchievements", CacheDataType.User);
			store.Send("UserInfo", new AppUserInfoMessage { baseUserInfoMessage = new UserInfoMessage { id = 10 } });
			store.Send("AppConstants", new AppConstantsMessage { sharedConstants = new SharedConstantsMessage { cashCurrencyId = 1 } });
			store.Send("BingoUserAchievements", new BingoUserAchievementsMessage());
			// Joined as AppGameContextModelLoader joins them.
			var collectibleMap = new UserRoomCollectionMap(3, new int[0], GameContextModel<WinPatternListMessage, WinPatternList>.Instance);
			collectibleMap.InitGameContextModel(store, "UserRoomCollectibles", CacheDataType.User);
			var collectibles = new CollectibleManager(collectibleMap, new CollectionRewardMap(), new DailyBonusCollectionRewardMap());
			var wallet = new CurrencyManager();
			wallet.InitGameContextModel(store);
			IRewardFactory factory = RewardFactoryManager.GetFactory();
			ICurrencyManager currencies = CurrencyManagerFactory.GetCurrencyManager();
			QuestManager manager = QuestManager.Instance;
			try
			{
				// Room 101 starts with mask 1, one owned collectible, which is quest 4's starting
				// progress.
				store.Send("UserRoomCollectibles", new UserRoomCollectionListMessage { values = new[] { new UserRoomCollectionMessage { roomId = 101, ownedCollectionMask = 1 } } });
				store.Send("UserGameCurrencyList", new UserGameCurrencyListMessage { values = new[] { new GameCurrencyAmountMessage(kKeys, 2) } });
				CollectibleManagerFactory.SetManager(collectibles);
				CurrencyManagerFactory.SetCurrencyManager(wallet);
				RewardFactoryManager.SetFactory(new AppRewardFactory(new RewardFactory()));
				// The empty reset detaches tasks left by earlier tests before the five quests
				// load, each with its own task type.
				manager.ResetQuests(new QuestMessage[0], AppQuestTaskFactory.CreateTask);
				manager.ResetQuests(new[]
				{
					Quest(1, AppQuestTaskType.QuestTaskBingoTotalDaub),
					Quest(2, AppQuestTaskType.QuestTaskBingoTotalCardsPlayed),
					Quest(3, AppQuestTaskType.QuestTaskBingoHaveWinPatternNumTimes, "4", "6"),
					Quest(4, AppQuestTaskType.QuestTaskBingoRoomCollection, "101"),
					Quest(5, AppQuestTaskType.QuestTaskBingoGainIndividualBingos, "101"),
				}, AppQuestTaskFactory.CreateTask);
				Assert.Equal(1, Progress(4));

				// Room 101: 4 cards, 2 bingos, 30 daubs, pattern 4 twice and pattern 9 five times.
				// Room 102: 2 cards, 3 bingos, 10 daubs, pattern 6 once.
				PlayRound(101, 4, 2, 30, 4, 2, 9, 5);
				OpenChest(101, wallet);
				PlayRound(102, 2, 3, 10, 6, 1);
				OpenChest(102, wallet);

				// Daubs and cards in any room add up.
				Assert.Equal(40, Progress(1));
				Assert.Equal(6, Progress(2));
				// Wins with pattern 4 or 6, as the player's totals count them.
				Assert.Equal(3, Progress(3));
				// The room's collectibles, now two, and its bingos: room 101 only.
				Assert.Equal(2, Progress(4));
				// Room 101's chest adds one collectible to the one already owned, making 2. Room
				// 102's chest and its 3 bingos are not counted, leaving room 101's 2 bingos.
				Assert.Equal(2, Progress(5));
			}
			finally
			{
				manager.ResetQuests(new QuestMessage[0], AppQuestTaskFactory.CreateTask);
				RewardFactoryManager.SetFactory(factory);
				CurrencyManagerFactory.SetCurrencyManager(currencies);
				wallet.Dispose();
				collectibles.Dispose();
				collectibleMap.Dispose();
			}
		}
	}
}
