/*
 * Single callback for the lobby room's play button.
 */
namespace Belsavel.Game.Lobby
{
	public interface ILobbyRoomViewDelegate
	{
		void HandlePlayButtonTapped ();
	}
}
