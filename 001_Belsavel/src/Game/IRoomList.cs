/*
 * Loads one room by its id.
 */
namespace Belsavel.Game{
	using Belsavel.Core;
	using Belsavel.Game;

    public interface IRoomList {
		IRoom LoadById (int roomId);
	}
}
