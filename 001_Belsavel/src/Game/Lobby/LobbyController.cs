using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Game.RoomMastery;
using Belsavel.Game.Tournament;

namespace Belsavel.Game.Lobby
{
	/// <summary>
	/// The lobby of one world while the app is in the lobby: which world it shows and which room
	/// it is focused on. The app controller makes one each time a lobby is loaded, and the states
	/// that leave the lobby dispose it. Once the lobby state gives it its world and room it shows
	/// the lobby HUD, which reads the current room from it and moves between the world's rooms
	/// through it.
	/// </summary>
	public class LobbyController : IDisposable, ICurrentRoomDataSource, ILobbyHUDViewControllerDelegate
	{
		private LobbyHUDViewController _hudViewController;

		public event Action<IRoom> CurrentRoomChanged;

		public int CurrentWorldId { get; private set; }

		public int CurrentRoomId { get; private set; }

		public IRoom CurrentRoom
		{
			get { return GameContextModel<RoomListMessage, RoomList>.Instance.LoadById(CurrentRoomId); }
		}

		public IRoomMasteryManager RoomMasteryManager
		{
			get { return RoomMasteryManagerFactory.GetRoomMasteryManager(); }
		}

		public ITournamentManager TournamentManager
		{
			get { return TournamentManagerFactory.GetManager(); }
		}

		/// <summary>
		/// The first call shows the lobby HUD, and so does the first after the lobby was disposed (the
		/// tutorial's room, left for the lobby, gives it the default world).
		/// </summary>
		public void SetCurrentWorldAndRoomId(int worldId, int roomId)
		{
			bool roomChanged = roomId != CurrentRoomId;
			CurrentWorldId = worldId;
			CurrentRoomId = roomId;
			if (roomChanged && CurrentRoomChanged != null)
			{
				CurrentRoomChanged(CurrentRoom);
			}
			if (_hudViewController == null)
			{
				_hudViewController = new LobbyHUDViewController(this, this);
				LobbyHUDViewController.Present(_hudViewController);
			}
		}

		/// <summary>
		/// Focuses the furthest room the player has unlocked in the world, as entering its lobby does.
		/// </summary>
		public void SetCurrentWorldId(int worldId)
		{
			IRoom room = GameContextModel<RoomListMessage, RoomList>.Instance.GetFurthestUnlockedRoomInWorld(worldId);
			SetCurrentWorldAndRoomId(worldId, room != null ? room.RoomId : 0);
		}

		/// <summary>
		/// The next room of the world, in the world's room order, wrapping round at the end.
		/// </summary>
		public void OnRightButtonPressed()
		{
			MoveTo(Rooms.GetNextRoom(CurrentRoomId));
		}

		public void OnLeftButtonPressed()
		{
			MoveTo(Rooms.GetPreviousRoom(CurrentRoomId));
		}

		public void Dispose()
		{
			if (_hudViewController != null)
			{
				_hudViewController.Dispose();
				_hudViewController = null;
			}
		}

		private IList<IRoom> Rooms
		{
			get { return GameContextModel<RoomListMessage, RoomList>.Instance.GetRoomsInWorld(CurrentWorldId); }
		}

		/// <summary>
		/// A room not in the world (the null room) leaves the lobby where it is.
		/// </summary>
		private void MoveTo(IRoom room)
		{
			if (room.IsValid())
			{
				SetCurrentWorldAndRoomId(CurrentWorldId, room.RoomId);
			}
		}
	}
}
