/*
 * Sends a user at level 4 and four rooms from two worlds through a GameContextStore. It checks
 * that world 1's provider lists its rooms sorted by minLevel although they were sent out of order.
 * Its default is the highest room the level unlocks, and an unknown world's default is NullRoom.
 */
using System.Linq;
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Game;
using Xunit;

namespace Belsavel.Tests.Game
{
	public class RoomListProviderTests
	{
		[Fact]
		public void AWorldsRoomsComeByLevelAndItsDefaultIsTheHighestUnlockedOne()
		{
			Engine.Reset();
			var store = new GameContextStore();
			UserInfo.Instance.InitGameContextModel(store, "UserInfo", CacheDataType.User);
			RoomList.Instance.InitGameContextModel(store, "RoomList", CacheDataType.System);
			store.Send("UserInfo", new AppUserInfoMessage { baseUserInfoMessage = new UserInfoMessage { level = 4 } });
			store.Send("RoomList", new RoomListMessage { values = new[]
			{
				new RoomMessage { roomId = 12, worldId = 1, minLevel = 3 },
				new RoomMessage { roomId = 13, worldId = 1, minLevel = 5 },
				new RoomMessage { roomId = 21, worldId = 2, minLevel = 1 },
				new RoomMessage { roomId = 11, worldId = 1, minLevel = 1 },
			} });
			var providers = new RoomListProviderMap();

			IRoomListProvider world = providers.GetRoomListProvider(1);
			// Room 21 belongs to world 2 and is left out; 11, 12, 13 follow minLevels 1, 3, 5.
			Assert.Equal(new[] { 11, 12, 13 }, world.GetRooms().Select(room => room.RoomId));
			// Level 4 unlocks 11 and 12 but not 13, which needs 5, so 12 is the default.
			Assert.Equal(12, world.GetDefaultRoom().RoomId);
			// World 9 has no rooms.
			Assert.Same(NullRoom.Instance, providers.GetRoomListProvider(9).GetDefaultRoom());
		}
	}
}
