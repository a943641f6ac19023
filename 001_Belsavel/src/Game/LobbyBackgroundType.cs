/*
 * Lobby backgrounds; None is -1, so Day through City take 0 to 3.
 */
namespace Belsavel.Game {
	public enum LobbyBackgroundType {
		None = -1,
		Day,
		Night,
		Sunset,
		City,
	}
}
