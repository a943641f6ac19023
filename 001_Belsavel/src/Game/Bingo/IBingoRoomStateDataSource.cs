/*
 * Supplies what a bingo room state reads: tutorial ids for the game and tournament intros, the
 * room, game, HUD, HUD data provider and power-up controller, the transition name, and tournament
 * flags and id.
 */
using Belsavel.Game.Tournament;
using UnityEngine;

namespace Belsavel.Game.Bingo {
	public interface IBingoRoomStateDataSource {
		int GameModeIntroTutorialId { get; }
		int TournamentModeIntroTutorialId { get; }
		IRoom Room { get; }
		IBingoGame BingoGame { get; }
		IGameHUDSubviewControllerDataProvider GameHudSubviewControllerDataProvider { get; }
		GameHUDViewController BingoGameHUD { get; }
		PowerUpController PowerUpController { get; }
		string BingoTransitionName { get; }
		bool IsTournament { get; }
        bool IsFlashTournament { get; }
		TournamentId TournamentId { get; }
	}
}
