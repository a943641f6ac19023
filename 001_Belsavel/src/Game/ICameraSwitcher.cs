/*
 * Switches to the camera identified by the given name.
 */
namespace Belsavel.Game {
	using Belsavel.Game.Bingo;
	
	public interface ICameraSwitcher {
		void SwitchToCameraWithName(string name);
	}

}
