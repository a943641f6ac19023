/*
 * Groups the lobby HUD's sub-views as one value, covering the same six kinds as
 * LobbyHUDSubviewControllers.
 */
using Belsavel.Game.Lobby;
using Belsavel.Game.WorldMap;

namespace Belsavel.Game
{
    public struct LobbyHUDSubviews
    {
        public LobbyRoomView lobbyRoomView;
        public MysteryBoxHUDView mysteryBoxHUDView;
        public ScratcherHUDView scratcherHUDView;
        public Belsavel.Game.BingoEvents.BingoEventsHUDIconView bingoEventsHUDView;
        public SlotsHUDView slotsHUDView;
        public WorldMapView worldMapView;
    }
}
