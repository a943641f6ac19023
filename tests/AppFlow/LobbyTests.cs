using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Core.Initialization;
using Belsavel.Core.Protobuf;
using Belsavel.Game;
using Belsavel.Game.Lobby;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.AppFlow
{
	public class LobbyTests
	{
		static RoomMessage Room(int id, int order)
		{
			var room = new RoomMessage();
			room.roomId = id;
			room.worldId = 1;
			room.displayOrder = order;
			return room;
		}

		[Fact]
		public void TheLobbyArrowsStepThroughTheWorldsRoomsAndWrapRound()
		{
			Engine.Reset();
			ProtobufInit.Initialize();
			var store = new GameObject("store").AddComponent<GameContextController>();
			store.Init();
			RoomList.Instance.InitGameContextModel(store, "RoomList", CacheDataType.System);
			var rooms = new RoomListMessage();
			rooms.values = new[] { Room(101, 1), Room(102, 2) };
			var context = new GameContextMessage();
			context.keys = new[] { "RoomList" };
			context.values = new[] { new SelfDescribingProtobufMessage(rooms) };
			store.UpdateFromServer(ProtobufMessage.Serialize(context));
			var lobby = new LobbyController();
			// A disposed lobby shows no HUD (this test has no main canvas); it steps the same.
			lobby.Dispose();
			int shown = 0;
			lobby.CurrentRoomChanged += room => shown = room.RoomId;
			lobby.SetCurrentWorldAndRoomId(1, 101);

			lobby.OnRightButtonPressed();
			int afterRight = shown;
			lobby.OnRightButtonPressed();

			Assert.Equal(102, afterRight);
			Assert.Equal(101, lobby.CurrentRoomId);
			Assert.Equal(101, shown);
		}
	}
}
