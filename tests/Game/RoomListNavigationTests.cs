/*
 * Checks GetNextRoom and GetPreviousRoom on a list in list order, 7, 3, 9, wrapping past either
 * end, and checks that an id not in the list gives NullRoom.
 */
using System.Collections.Generic;
using System.Reflection;
using Belsavel.Game;
using Xunit;

namespace Belsavel.Tests.Game
{
	public class RoomListNavigationTests
	{
		// A room that answers only its id.
		public class RoomWithId : DispatchProxy
		{
			public int id;
			/// <summary>
			/// Every interface call returns id, so only members returning int, such as RoomId, can
			/// be used.
			/// </summary>
			protected override object Invoke(MethodInfo targetMethod, object[] args) { return id; }
		}

		static IRoom Room(int id)
		{
			IRoom room = DispatchProxy.Create<IRoom, RoomWithId>();
			((RoomWithId)(object)room).id = id;
			return room;
		}

		[Fact]
		public void NextAndPreviousRoomWrapAtBothEndsAndAnUnknownRoomGivesTheNullRoom()
		{
			var rooms = new List<IRoom> { Room(7), Room(3), Room(9) };

			// After 9, the last entry, comes 7, the first: wrapping follows list order, not id
			// order.
			Assert.Equal(7, rooms.GetNextRoom(9).RoomId);
			Assert.Equal(9, rooms.GetPreviousRoom(7).RoomId);
			Assert.Same(NullRoom.Instance, rooms.GetNextRoom(5));
		}
	}
}
