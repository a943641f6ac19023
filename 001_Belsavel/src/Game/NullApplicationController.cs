/*
 * Do-nothing IApplicationController. Every member except BingoRoomController logs through
 * S8Debug.LogMethod and returns a neutral value: 0, false or null. Navigation calls therefore have
 * no effect, and callers get a null transform and a null lobby controller.
 */
using UnityEngine;
using Belsavel.Core;
using Belsavel.Game.Lobby;

namespace Belsavel.Game
{
	public class NullApplicationController : IApplicationController
	{
		public NullApplicationController()
		{
		}

		public int GetCurrentRoomId()
		{
			S8Debug.LogMethod();
			return 0;
		}

		public void GoToLobby(int worldId)
		{
			S8Debug.LogMethod();
		}

		public void GoToLobby(int worldId, int roomId)
		{
			S8Debug.LogMethod();
		}

		public void GoToLobby()
		{
			S8Debug.LogMethod();
		}

		public void GoToBingoRoom(int roomId)
		{
			S8Debug.LogMethod();
		}

		public void GoToWorldMap()
		{
			S8Debug.LogMethod();
		}

		public void ResetBingoRoomController()
		{
			S8Debug.LogMethod();
		}

		public Transform ApplicationTransform
		{
			get
			{
				S8Debug.LogMethod();
				return null;
			}
		}

		/// <summary>
		/// Plain auto-property: it does not log and no other member uses it.
		/// </summary>
		public IBingoRoomController BingoRoomController { get; set; }

		public bool IsInWorldMap
		{
			get
			{
				S8Debug.LogMethod();
				return false;
			}
		}

		public bool IsInRoom
		{
			get
			{
				S8Debug.LogMethod();
				return false;
			}
		}

		public LobbyController LobbyController
		{
			get 
			{
				S8Debug.LogMethod();
				return null;
			}
		}
	}
}
