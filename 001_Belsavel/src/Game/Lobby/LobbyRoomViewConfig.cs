/*
 * Pairs the room view's delegate and data source with a flag for animating the mastery slider.
 */
namespace Belsavel.Game.Lobby
{
	using UnityEngine;

	public struct LobbyRoomViewConfig
	{
		public ILobbyRoomViewDelegate viewDelegate;
		public ILobbyRoomViewDataSource viewDataSource;
		public bool animateMasterySlider;
	}
}
