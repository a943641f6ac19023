namespace Belsavel.Game {
    using S8.UI;
    using S8.Unity;
    using Belsavel.Banners;

    /// <summary>
    /// Current room, total room count and lobby trigger name for the lobby HUD.
    /// </summary>
    public interface ILobbyHUDViewControllerDataSource {
        IRoom Room { get; }
        int NumberOfRooms { get; }
        string LobbyTypeTriggerName { get; }
    }
}
