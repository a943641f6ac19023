/*
 * Loads one friend profile into the friend-profile list through a game-context store. It checks
 * that lookup by profile id and lookup by Facebook id return the same object, with its stats and
 * its per-room collection progress.
 */
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Game.Collectibles;
using Belsavel.Game.Social;
using Belsavel.Game.Social.Message;
using Xunit;

namespace Belsavel.Tests.Social
{
	public class FriendProfileTests
	{
		[Fact]
		public void AFriendIsFoundByFacebookOrProfileIdWithTheirStatsAndRoomCollectionProgress()
		{
			var store = new GameContextStore();
			AppFriendProfileDataList.Instance.InitGameContextModel(store, "AppFacebookFriendData", CacheDataType.User);
			// Collectibles 1-6 and the initial 13: six of the 24 to earn.
			var collection = new UserRoomCollectionListMessage { values = new[] { new UserRoomCollectionMessage { roomId = 4, ownedCollectionMask = 63 | (1 << 12) } } };
			store.Send("AppFacebookFriendData", new AppFriendProfileListMessage { values = new[]
			{
				new AppFriendProfileMessage { profileId = "p7", fbuid = "fb7", name = "Ann", level = 12, bingos = 40, userRoomCollectionMap = collection },
			} });

			IAppFriendProfileData friend = AppFriendProfileDataList.Instance.LoadAppUserProfileDataByProfileId("p7");

			Assert.Same(friend, AppFriendProfileDataList.Instance.LoadAppUserProfileDataByFbuid("fb7"));
			Assert.Equal("Ann", friend.Name);
			Assert.Equal(40, friend.Bingos);
			Assert.Equal(0.25f, friend.GetCollectibleCompletionPercentage(4));
			// Room 5 has no entry in the collection map, so its progress is 0.
			Assert.Equal(0f, friend.GetCollectibleCompletionPercentage(5));
			// An unknown Facebook id gives the shared null profile rather than null.
			Assert.Same(NullAppFriendProfileData.Instance, AppFriendProfileDataList.Instance.LoadAppUserProfileDataByFbuid("fb8"));
		}
	}
}
