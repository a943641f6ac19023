/*
 * Groups the lobby HUD's sub-view controllers, for room, mystery box, scratcher, bingo events,
 * slots and world map, so they can be passed around as one value.
 */
using Belsavel.Game.Lobby;
using Belsavel.Game.WorldMap;

namespace Belsavel.Game
{
    public struct LobbyHUDSubviewControllers
    {
        public LobbyRoomViewController lobbyRoomViewController;
        public MysteryBoxHUDViewController mysteryBoxHUDViewController;
        public ScratcherHUDViewController scratcherHUDViewController;
        public BingoEventsHUDIconViewController bingoEventsHUDIconViewController;
        public SlotsHUDViewController slotsHUDViewController;
        public WorldMapViewController worldMapViewController;
    }
}
