/*
 * Checks a room's collectibles through a CollectibleManager built on a UserRoomCollectionMap of 25
 * collectibles per room. Icons come from the AppConstants format, and owned collectibles come from
 * a room's owned mask. The initial collectible counts as owned but not as earned.
 */
using System.Collections.Generic;
using System.Linq;
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Game;
using Belsavel.Game.Bingo;
using Belsavel.Game.Collectibles;
using Xunit;

namespace Belsavel.Tests.Collectibles
{
	public class CollectibleListTests
	{
		[Fact]
		public void ARoomListsItsCollectiblesWithIconsAndCountsThoseEarnedApartFromTheInitialOne()
		{
			Engine.Reset();
			var store = new GameContextStore();
			GameContextModel<AppConstantsMessage, AppConstants>.Instance.InitGameContextModel(store, "AppConstants", CacheDataType.System);
			// In the format, {1} is the room and {0} is the collectible, so room 4 and collectible
			// 7 give "collectible_4_7".
			store.Send("AppConstants", new AppConstantsMessage { collectionIconFormat = "collectible_{1}_{0}" });
			// Joined as AppGameContextModelLoader joins them.
			var collectibleMap = new UserRoomCollectionMap(25, UserRoomCollectionConstants.kInitialCollectibleIds, GameContextModel<WinPatternListMessage, WinPatternList>.Instance);
			var manager = new CollectibleManager(collectibleMap, new CollectionRewardMap(), new DailyBonusCollectionRewardMap());
			collectibleMap.InitGameContextModel(store, "UserRoomCollectibles", CacheDataType.User);
			try
			{
				// Mask 3 has two bits set, so room 4 has two earned collectibles.
				store.Send("UserRoomCollectibles", new UserRoomCollectionListMessage { values = new[] { new UserRoomCollectionMessage { roomId = 4, ownedCollectionMask = 3 } } });

				Assert.Equal(25, manager.GetCollectibles(4).Count());
				Assert.Equal("collectible_4_7", manager.GetCollectible(4, 7).Icon);
				Assert.Equal(2, manager.GetNumCollectiblesEarned(4));
				List<ICollectible> missing = manager.GetCollectiblesNotOwned(4);
				// 22 = 25 minus the 2 earned minus the initial one.
				Assert.Equal(22, missing.Count);
				Assert.DoesNotContain(missing, c => c.CollectibleId == 13 || c.CollectibleId == 2);
				// Room 5 has no data, so only the initial collectible is owned: 25 - 1 = 24.
				Assert.Equal(24, manager.GetNumCollectiblesNotOwned(5));
			}
			finally
			{
				// The manager is disposed before the map it was built on.
				manager.Dispose();
				collectibleMap.Dispose();
			}
		}
	}
}
