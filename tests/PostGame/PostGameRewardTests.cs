using System;
using System.Linq;
using System.Reflection;
using Belsavel.Core;
using Belsavel.Core.AppConstants;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Currency;
using Belsavel.Game;
using Belsavel.Game.Bingo;
using Belsavel.Game.Collectibles;
using Belsavel.Game.MysteryChest;
using Belsavel.Game.MysteryChest.ChangeEvents;
using Belsavel.Game.Rewards;
using Belsavel.Rewards;
using Belsavel.Stubs.Server;
using Belsavel.Tests.Bingo;
using Belsavel.UI;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.PostGame
{
	/// <summary>
	/// What a room shows after a round, driven through a real round: the results dialog
	/// (PostBingoRewardDialog and its Animator graph) with the rewards and the mystery chests, and
	/// the collection dialog with the room's collectible board.
	/// </summary>
	public class PostGameRewardTests
	{
		/// <summary>
		/// RoomRound.InApp, the game's chest count starting at none (as a new game's stats start), no
		/// special tiles drawn on the server's cards (the chests are those the test places) and the
		/// chest payouts, reward factory and chest count put back afterwards.
		/// </summary>
		static void InRound(Action<ChangeEventController, ApplicationController, BingoRoomController> body)
		{
			int chests = BingoGameStats.CurrentInstance.ChestCount;
			IRewardFactory factory = RewardFactoryManager.GetFactory();
			try
			{
				BingoGameStats.CurrentInstance.ChestCount = 0;
				RoomRound.InApp(body);
			}
			finally
			{
				BingoGameGenerator.MysteryChestPayouts = null;
				BingoGameStats.CurrentInstance.ChestCount = chests;
				RewardFactoryManager.SetFactory(factory);
			}
		}

		/// <summary>The room's payouts, as the server sends them with the room list.</summary>
		static void PayTheRoom(GameContextController store)
		{
			RoomListMessage rooms = RoomList.Instance.Data;
			var multipliers = new IntToIntDictionaryMessage();
			multipliers.data[1] = 2;
			rooms.values[0].roomReward = new RoomRewardMessage { experiencePerValidDaub = 1, cashPerValidDaub = 2, cashPerBingoedWinPattern = 20, energyBetPayoutMultipliers = multipliers };
			RoomRound.Push(store, new[] { "RoomList" }, rooms);
		}

		/// <summary>Plays the one card to a bingo and waits for the results.</summary>
		static void PlayToTheResults(ApplicationController appController, BingoRoomController room, Action<IBingoCardController> beforeBingo = null)
		{
			Animator roomAnimator = room.GetComponent<Animator>();
			if (RoomRound.In(room, "CardSelect"))
				RoomRound.PlayOneCard(room);
			else
				RoomRound.StartOneCardGame(appController, room);
			IBingoCardController card = room.BingoGame.CardCollection.GetCardForIndex(0);
			if (beforeBingo != null)
				beforeBingo(card);
			for (int i = 0; i < 900 && !card.CanBingo(); i++)
			{
				Engine.Run(1, 0.1f);
				foreach (int number in card.Numbers.ToArray())
					if (card.IsNumberCalled(number) && !card.IsTileDaubed(number))
						card.DaubTile(number);
			}
			card.Bingo();
			for (int i = 0; i < 60 && UnityEngine.Object.FindObjectOfType<PostGameRewardView>() == null; i++)
				Engine.Run(1, 0.1f);
			Assert.True(roomAnimator.GetCurrentAnimatorStateInfo(0).IsName("PostGame"));
		}

		static string Label(Component root, string path)
		{
			return root.transform.Find(path).GetComponent<FontController>().text;
		}

		[Fact]
		public void TheResultsShowTheRewardsAndContinueGoesOnToTheNextGame()
		{
			InRound((events, appController, room) =>
			{
				Animator roomAnimator = room.GetComponent<Animator>();
				PayTheRoom(events.gameContext);
				PlayToTheResults(appController, room);
				Engine.Run(5, 0.1f);

				PostGameRewardView results = UnityEngine.Object.FindObjectOfType<PostGameRewardView>();
				Assert.NotNull(results);
				Assert.Equal("1", Label(results, "Middle/Bingos"));
				// With a bingo the rows count up from +0 as the rewards fly into them.
				Func<string[]> rows = () => results.transform.Find("Rewards").GetComponentsInChildren<PostGameRewardItemView>().Select(row => Label(row, "Amount")).ToArray();
				Assert.Contains("+0", rows());
				Engine.Run(30, 0.1f);
				long cash = CurrencyManagerFactory.GetCurrencyManager().GetUserCurrency(SharedConstants.Instance.CashCurrencyId).Amount;
				Assert.True(cash > 0);
				Assert.Contains("+" + cash, rows());
				Assert.DoesNotContain("+0", rows());

				results.HandleContinueButtonPressed();
				for (int i = 0; i < 100 && !room.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("CardSelect"); i++)
					Engine.Run(1, 0.1f);

				Assert.True(roomAnimator.GetCurrentAnimatorStateInfo(0).IsName("CardSelect"));
				Assert.False(results.gameObject.activeInHierarchy);

				// The next round's results are the same dialog again; its Continue goes on as well.
				PlayToTheResults(appController, room);
				Engine.Run(35, 0.1f);
				Assert.Same(results, UnityEngine.Object.FindObjectOfType<PostGameRewardView>());
				results.HandleContinueButtonPressed();
				for (int i = 0; i < 100 && !room.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("CardSelect"); i++)
					Engine.Run(1, 0.1f);
				Assert.True(roomAnimator.GetCurrentAnimatorStateInfo(0).IsName("CardSelect"));
			});
		}

		const int kKeys = 5;

		/// <summary>
		/// Plays the round to the results with one key in the wallet and a chest tile under the first
		/// number of the card the caller calls; the server's chests pay the given reward.
		/// </summary>
		static PostGameRewardView PlayToTheChests(ChangeEventController events, ApplicationController appController, BingoRoomController room, MysteryChestPayoutRewardMessage reward)
		{
			BingoGameGenerator.MysteryChestPayouts = new[] { new MysteryChestPayoutMessage { weight = 1, rewardMessage = reward } };
			PayTheRoom(events.gameContext);
			AppConstantsMessage constants = AppConstants.Instance.Data;
			constants.keysCurrencyId = kKeys;
			constants.collectionIconFormat = "collectible_{0}_{1}";
			constants.collectionSilhouetteIconFormat = "silhouette_{0}_{1}";
			RoomRound.Push(events.gameContext, new[] { "AppConstants" }, constants);
			RoomRound.Push(events.gameContext, new[] { "UserGameCurrencyList", "SpecialTileList", "UserRoomCollectibles" },
				new UserGameCurrencyListMessage { values = new[] { new GameCurrencyAmountMessage(RoomRound.kCoins, 100), new GameCurrencyAmountMessage(kKeys, 1) } },
				new SpecialTileListMessage { values = new[] { new SpecialTileMessage { specialTileId = (int)SpecialTileType.Chest } } },
				new UserRoomCollectionListMessage { values = new[] { new UserRoomCollectionMessage { roomId = RoomRound.kRoom } } });

			PlayToTheResults(appController, room, card =>
			{
				for (int i = 0; i < 300 && !card.Numbers.Any(card.IsNumberCalled); i++)
					Engine.Run(1, 0.1f);
				int number = card.Numbers.First(card.IsNumberCalled);
				Assert.True(card.SetSpecialTile(number, SpecialTileManagerFactory.GetManager().MakeSpecialBingoTile((int)SpecialTileType.Chest)));
			});
			Engine.Run(30, 0.1f);
			return UnityEngine.Object.FindObjectOfType<PostGameRewardView>();
		}

		[Fact]
		public void AChestWonInTheRoundOpensWithAKeyAndPaysItsPackage()
		{
			InRound((events, appController, room) =>
			{
				PostGameRewardView results = PlayToTheChests(events, appController, room, new MysteryChestPayoutRewardMessage { rewardedCurrencyGroupMessage = new GameCurrencyAmountGroupMessage(RoomRound.kCoins, 30) });
				ICurrencyManager wallet = CurrencyManagerFactory.GetCurrencyManager();
				long coins = wallet.GetUserCurrency(RoomRound.kCoins).Amount;

				results.HandleContinueButtonPressed();
				Engine.Run(2, 0.1f);
				results.HandleOpenKeyMysteryChests();
				Engine.Run(30, 0.1f);

				Assert.Equal(0, wallet.GetUserCurrency(kKeys).Amount);
				Assert.Equal(coins + 30, wallet.GetUserCurrency(RoomRound.kCoins).Amount);
				Assert.Equal(1, Assert.Single(RoomRound.ChangeEvents(events).OfType<OpenChestsChangeEventMessage>()).chestCount);
				string[] rows = results.transform.Find("Rewards").GetComponentsInChildren<PostGameRewardItemView>().Select(row => Label(row, "Amount")).ToArray();
				Assert.Contains("+30", rows);

				results.HandleContinueButtonPressed();
				for (int i = 0; i < 100 && !room.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("CardSelect"); i++)
					Engine.Run(1, 0.1f);
				Assert.True(room.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("CardSelect"));
			});
		}

		[Fact]
		public void ACollectibleFromAChestIsRevealedOnTheCollectionBoard()
		{
			InRound((events, appController, room) =>
			{
				PostGameRewardView results = PlayToTheChests(events, appController, room, new MysteryChestPayoutRewardMessage { rewardedCollectibleQuantity = 1 });
				ICollectibleManager collectibles = CollectibleManagerFactory.GetManager();
				Func<ICollectible[]> owned = () => collectibles.GetCollectibles(RoomRound.kRoom).Where(c => collectibles.IsCollectibleOwned(RoomRound.kRoom, c.CollectibleId)).ToArray();
				ICollectible[] before = owned();
				results.HandleContinueButtonPressed();
				Engine.Run(2, 0.1f);
				results.HandleOpenKeyMysteryChests();
				Engine.Run(30, 0.1f);
				ICollectible won = Assert.Single(owned(), c => !before.Any(b => b.CollectibleId == c.CollectibleId));

				// Continue opens the collection dialog: the won collectible flies from its row to
				// its tile on the board, which shows it in place of its silhouette.
				results.HandleContinueButtonPressed();
				Engine.Run(5, 0.1f);
				PostGameRewardCollectibleView collection = UnityEngine.Object.FindObjectOfType<PostGameRewardCollectibleView>();
				CollectibleItemView tile = collection.GetComponentInChildren<CollectibleBoardView>().transform.Find("Items/Item" + (won.TileIndex + 1)).GetComponent<CollectibleItemView>();
				// The image the tile was last configured with (its sprite is not shipped).
				FieldInfo configured = typeof(CollectibleItemView).GetField("_delegate", BindingFlags.NonPublic | BindingFlags.Instance);
				Func<string> shown = () => { Engine.Run(2, 0.1f); return ((ICollectibleItemViewDataSource)configured.GetValue(tile)).CollectibleImageName; };
				Assert.Equal(won.SilhouetteIcon, shown());
				Engine.Run(30, 0.1f);
				Assert.Equal(won.Icon, shown());

				collection.HandleContinueButtonPressed();
				for (int i = 0; i < 100 && !room.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("CardSelect"); i++)
					Engine.Run(1, 0.1f);
				Assert.True(room.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("CardSelect"));
			});
		}
	
		[Fact]
		public void TheLastCollectibleOfARowBingoesTheBoardAndThePlayerCollectsTheRowsReward()
		{
			InRound((events, appController, room) =>
			{
				// The card's rows are the collection's patterns too; the player owns all the room's
				// collectibles but the first (the top row's first tile); each completed row pays 40 coins.
				WinPatternListMessage patterns = WinPatternList.Instance.Data;
				patterns.collectionWinPatterns = patterns.bingoStandardWinPatterns;
				RoomRound.Push(events.gameContext, new[] { "WinPatternList" }, patterns);
				var rowRewards = Enumerable.Range(0, 6).Select(i => new CollectionRewardMessage { roomId = RoomRound.kRoom, rewardSequenceNumber = i, currencyRewardAmountGroup = new GameCurrencyAmountGroupMessage(RoomRound.kCoins, 40) }).ToArray();
				PostGameRewardView results = PlayToTheChests(events, appController, room, new MysteryChestPayoutRewardMessage { rewardedCollectibleQuantity = 1 });
				RoomRound.Push(events.gameContext, new[] { "BingoGameData" }, new GameDataMessage { collectionRewards = new CollectionRewardListMessage { values = rowRewards } });
				RoomRound.Push(events.gameContext, new[] { "UserRoomCollectibles" }, new UserRoomCollectionListMessage { values = new[] { new UserRoomCollectionMessage { roomId = RoomRound.kRoom, ownedCollectionMask = (1 << 25) - 2 } } });
				ICurrencyManager wallet = CurrencyManagerFactory.GetCurrencyManager();
				long coins = wallet.GetUserCurrency(RoomRound.kCoins).Amount;
				results.HandleContinueButtonPressed();
				Engine.Run(2, 0.1f);
				results.HandleOpenKeyMysteryChests();
				Engine.Run(30, 0.1f);
				Assert.True(CollectibleManagerFactory.GetManager().IsCollectionComplete(RoomRound.kRoom));
				Assert.Equal(coins + 40, wallet.GetUserCurrency(RoomRound.kCoins).Amount);

				results.HandleContinueButtonPressed();
				Engine.Run(30, 0.1f);
				PostGameRewardCollectibleView collection = UnityEngine.Object.FindObjectOfType<PostGameRewardCollectibleView>();
				Func<string[]> rows = () => collection.transform.Find("Rewards").GetComponentsInChildren<PostGameRewardItemView>().Select(row => Label(row, "Amount")).ToArray();
				Animator board = collection.GetComponentInChildren<CollectibleBoardView>().GetComponent<Animator>();
				Assert.Empty(rows());
				Assert.False(board.GetBool("IsCollectionComplete"));

				// The bingo button marks the board complete and shows the row's reward.
				collection.HandleBingoButtonPressed();
				Engine.Run(5, 0.1f);
				Assert.True(board.GetBool("IsCollectionComplete"));
				Assert.Equal(new[] { "+40" }, rows());

				collection.HandleContinueButtonPressed();
				for (int i = 0; i < 100 && !room.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("CardSelect"); i++)
					Engine.Run(1, 0.1f);
				Assert.True(room.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("CardSelect"));
			});
		}
	}
}
