namespace Belsavel.Game{
	using S8.CrossPlatformUtils;
	using Belsavel.Core;
	using Belsavel.Game;

    /// <summary>
    /// Loads a room by its id.
    /// </summary>
    public interface IRoomList {
		IRoom LoadById (int roomId);
	}
}
