/*
 * Sets the top-level navigation for the game. It reports whether the player is on the world map or
 * in a room, moves between the lobby, a bingo room and the world map, and exposes the active room
 * and lobby controllers. IApplicationState holds settable references to the same controllers.
 */
namespace Belsavel.Game {
    using Belsavel.Game.Bingo;
    using Belsavel.Game.Collectibles;
    using Belsavel.Game.Lobby;
    using Belsavel.Game.Tournament;
    using Belsavel.Game.WorldMap;
    using Belsavel.Quests;
    using UnityEngine;
    using Belsavel.Core;
    using System.Collections;

    public interface IApplicationController {
        int GetCurrentRoomId();
        bool IsInWorldMap { get; }
        bool IsInRoom { get; }
        /// <summary>
        /// The overloads choose the lobby by world, by world and room, or with neither argument.
        /// </summary>
        void GoToLobby(int worldId);
        void GoToLobby(int worldId, int roomId);
        void GoToLobby();
        void GoToBingoRoom(int roomId);
        void GoToWorldMap();

        void ResetBingoRoomController();
        IBingoRoomController BingoRoomController { get; set; }
        LobbyController LobbyController { get; }

        Transform ApplicationTransform { get; }
    }

    public interface IApplicationState {
        ApplicationController ApplicationController { get; set; }
        LobbyController LobbyController { get; set; }
        IBingoRoomController BingoRoomController { get; set; }
        WorldMapController WorldMapController { get; set; }
    }
}
