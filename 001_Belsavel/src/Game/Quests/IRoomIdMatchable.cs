/*
 * Extends IMatchable with the integer id of a room.
 */
using Belsavel.Core;

namespace Belsavel.Game.Quests
{
	public interface IRoomIdMatchable : IMatchable
	{
		int RoomId { get; }
	}
}
