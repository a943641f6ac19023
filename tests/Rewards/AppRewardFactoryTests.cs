/*
 * Checks what a mystery chest pays when its payout grants one collectible and its rewards are
 * built by AppRewardFactory wrapped around the base factory. Each still-missing collectible of the
 * room is given separately, and the payout is dropped once the room is complete. The test builds
 * its own store, user info, collectible map and wallet and swaps them into the shared factories.
 * It restores the original reward factory and currency manager in finally, so later tests see the
 * usual setup.
 */
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Currency;
using Belsavel.Game;
using Belsavel.Game.Bingo;
using Belsavel.Game.Collectibles;
using Belsavel.Game.MysteryChest;
using Belsavel.Game.Rewards;
using Belsavel.Rewards;
using Xunit;

namespace Belsavel.Tests.Rewards
{
	/// <summary>The app's rewards, through the factory the model loader sets (AppRewardFactory around the base factory).</summary>
	public class AppRewardFactoryTests
	{
		/// <summary>
		/// The room whose collectibles the chest pays out.
		/// </summary>
		const int kRoom = 4;
		/// <summary>
		/// Currency id of the keys spent to open chests.
		/// </summary>
		const int kKeys = 2;

		[Fact]
		public void AChestsCollectiblePayoutGivesTheRoomsCollectiblesOneByOneAndIsDroppedOnceAllAreOwned()
		{
			var store = new GameContextStore();
			IRewardFactory factory = RewardFactoryManager.GetFactory();
			ICurrencyManager currencies = CurrencyManagerFactory.GetCurrencyManager();
			UserInfo.Instance.InitGameContextModel(store, "UserInfo", CacheDataType.User);
			store.Send("UserInfo", new AppUserInfoMessage { baseUserInfoMessage = new UserInfoMessage { id = 10 } });
			// Joined as AppGameContextModelLoader joins them.
			var collectibleMap = new UserRoomCollectionMap(3, new int[0], GameContextModel<WinPatternListMessage, WinPatternList>.Instance);
			collectibleMap.InitGameContextModel(store, "UserRoomCollectibles", CacheDataType.User);
			var collectibles = new CollectibleManager(collectibleMap, new CollectionRewardMap(), new DailyBonusCollectionRewardMap());
			var wallet = new CurrencyManager();
			wallet.InitGameContextModel(store);
			try
			{
				// Mask 1 owns only the first of the three collectibles, leaving two to be won.
				store.Send("UserRoomCollectibles", new UserRoomCollectionListMessage { values = new[] { new UserRoomCollectionMessage { roomId = kRoom, ownedCollectionMask = 1 } } });
				// Three keys: exactly what the keys package costs, as the empty wallet afterwards
				// shows.
				store.Send("UserGameCurrencyList", new UserGameCurrencyListMessage { values = new[] { new GameCurrencyAmountMessage(kKeys, 3) } });
				CollectibleManagerFactory.SetManager(collectibles);
				CurrencyManagerFactory.SetCurrencyManager(wallet);
				RewardFactoryManager.SetFactory(new AppRewardFactory(new RewardFactory()));
				var payout = new MysteryChestPayoutMessage { weight = 1, rewardMessage = new MysteryChestPayoutRewardMessage { rewardedCollectibleQuantity = 1 } };
				// Three chests, each paying one collectible. The first two give the two missing
				// ones, a different one each time. The third finds the room complete, so its
				// payout is dropped, which is why only two collectible rewards come back.
				var chests = new MysteryChestManager(3, kRoom, new IMysteryChestPayout[] { new MysteryChestPayout(payout) }, kKeys, 3, 50, wallet, new Server());

				MysteryChestPackageRewards rewards = chests.OpenChestPackage(chests.GetKeysMysteryChestPackage());

				Assert.Equal(2, rewards.CollectibleRewards.Count);
				Assert.NotEqual(rewards.CollectibleRewards[0].CollectibleId, rewards.CollectibleRewards[1].CollectibleId);
				Assert.Equal(3, collectibles.GetNumCollectiblesOwned(kRoom));
				Assert.Equal(0, chests.UnopenedChests);
				Assert.Equal(0, wallet.GetUserCurrency(kKeys).Amount);
			}
			finally
			{
				// Restoring the shared factories before disposing keeps the swapped-in objects
				// from leaking into other tests.
				RewardFactoryManager.SetFactory(factory);
				CurrencyManagerFactory.SetCurrencyManager(currencies);
				wallet.Dispose();
				collectibles.Dispose();
				collectibleMap.Dispose();
			}
		}

		/// <summary>
		/// A change-event controller that discards every event, so the chest manager can report
		/// changes without a server.
		/// </summary>
		class Server : Belsavel.Core.ChangeEvents.IChangeEventController
		{
			public void AddChangeEvent(Belsavel.Core.ChangeEvents.IChangeEvent changeEvent) { }
		}
	}
}
