/*
 * Gives the current room, the room count and the lobby type trigger name for the lobby HUD.
 */
namespace Belsavel.Game {

    public interface ILobbyHUDViewControllerDataSource {
        IRoom Room { get; }
        int NumberOfRooms { get; }
        string LobbyTypeTriggerName { get; }
    }
}
