using System;

namespace Belsavel.Game.Lobby
{
	/// <summary>
	/// The lobby of one world while the app is in the lobby: which world it shows and which room
	/// it is focused on. The app controller makes one each time a lobby is loaded, and the states
	/// that leave the lobby dispose it.
	/// </summary>
	public class LobbyController : IDisposable
	{
		public int CurrentWorldId { get; private set; }

		public int CurrentRoomId { get; private set; }

		public bool IsDisposed { get; private set; }

		public void SetCurrentWorldAndRoomId(int worldId, int roomId)
		{
			CurrentWorldId = worldId;
			CurrentRoomId = roomId;
		}

		/// <summary>
		/// A new world has no room in focus yet.
		/// </summary>
		public void SetCurrentWorldId(int worldId)
		{
			SetCurrentWorldAndRoomId(worldId, 0);
		}

		public void Dispose()
		{
			IsDisposed = true;
		}
	}
}
