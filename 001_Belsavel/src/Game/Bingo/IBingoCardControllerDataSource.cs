/*
 * Gives a card controller game-wide context: invalid-daub setting, drawn-ball lookup, voice
 * prefix, multi-card play, ball caller and whether the game is active.
 */
namespace Belsavel.Game.Bingo {
	public interface IBingoCardControllerDataSource {
		bool InvalidDaubEnabled { get; }
		bool HasBallBeenCalledOrRevealed(int number);
		string VoicePrefix {get;}
		bool HasMultipleCards { get; }
		IBallCallerViewDataSource BallCaller { get;}
		bool IsGameActive { get; }
	}
}
