/*
 * Controls a bingo room session. It takes a room id, a tournament id and a background name,
 * receives game data and the game-ended signal, can be reset, and exposes the running game, the
 * HUD, a HUD subview data provider and the power-up controller.
 */
namespace Belsavel.Game {
    using Belsavel.DisplayNotice;
    using Belsavel.Game.Bingo;
    using UnityEngine;
    using Belsavel.Game.Collectibles;
    using Belsavel.DisplayNotice.UI;
	using Belsavel.Game.Tournament;
	using Belsavel.Quests;
	using Belsavel.Core;

    public interface IBingoRoomController
    {
        void SetCurrentRoomId(int roomId);
        void SetTournamentId (TournamentId tournamentId);
        void CreateRoomBackground (string background);
        void Reset();
        void HandleGameDataReceived(GameData gameData);
        void HandleGameEnded();

        IBingoGame BingoGame { get; }
        TournamentId TournamentId { get; }
        GameHUDViewController BingoGameHUD { get;  }
        IGameHUDSubviewControllerDataProvider GameHudSubviewControllerDataProvider { get; }
        PowerUpController PowerUpController { get; }
    }
}
