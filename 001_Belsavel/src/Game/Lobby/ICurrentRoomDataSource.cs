/*
 * Exposes the current room and an event that passes the new IRoom to handlers. It also gives
 * access to the room mastery and tournament managers.
 */
using System;

namespace Belsavel.Game.Lobby
{
	using CurrentRoomDelegate = Action<IRoom>;

	using Belsavel.Game.RoomMastery;
	using Belsavel.Game.Tournament;

	public interface ICurrentRoomDataSource
	{
		event CurrentRoomDelegate CurrentRoomChanged;
		IRoom CurrentRoom { get; }
		IRoomMasteryManager RoomMasteryManager { get; }
		ITournamentManager TournamentManager { get; }
	}
}
