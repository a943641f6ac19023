/*
 * Loads the current room behind a full-screen loading view and enters it once the view has
 * cleared. The coroutine starts loading the room's background asset and waits until that load has
 * finished and the view covers the screen. It then disposes the lobby and world map controllers,
 * builds the room background, switches camera and dismisses the view. The move to the loaded room
 * runs from the view's hide-end callback.
 */
using System.Collections;
using Belsavel.Core;
using Belsavel.Game.Lobby;
using UnityEngine;

namespace Belsavel.Game
{
	public class LoadingRoomStateMachineBehaviour : AppStateMachineBehaviour, IApplicationState
	{
		private FullScreenLoadingViewController _fullScreenLoadingViewController;
		private bool _fullScreenCovered;

		[SerializeField]
		private string _prefabName = "FullScreenRoomLoadingView";

		public LoadingRoomStateMachineBehaviour()
		{
		}

		#region IApplicationState implementation
		public ApplicationController ApplicationController { get; set; }
		public LobbyController LobbyController { get; set; }
		public IBingoRoomController BingoRoomController { get; set; }
		public WorldMap.WorldMapController WorldMapController { get; set; }
		#endregion

		#region State Events

		protected override void HandleStateEntered()
		{
			_fullScreenCovered = false;
			var loadingController = new FullScreenLoadingViewController(_prefabName, HandleFullScreenCovered, HandleLoadAnimationCleared);
			_fullScreenLoadingViewController = loadingController;
			FullScreenLoadingViewController.Present(_fullScreenLoadingViewController);

			CoroutineHelper.StartCoroutine(LoadRoom());
		}

		private IEnumerator LoadRoom()
		{
			var room = GameContextModel<RoomListMessage, RoomList>.Instance.LoadById(ApplicationController.GetCurrentRoomId());
			var request = AssetManager.Instance.LoadAsset(room.Background);

			// Waits for both conditions; the loaded asset alone would let the teardown below run
			// before the loading view covers the screen.
			while (!request.IsFinished || !_fullScreenCovered)
			{
				yield return null;
			}

			if (LobbyController != null)
			{
				LobbyController.Dispose();
			}
			if (WorldMapController != null)
			{
				WorldMapController.Dispose();
			}

			BingoRoomController.CreateRoomBackground(room.Background);
			CameraSwitcherLocator.GetCameraSwitcher().SwitchToCameraWithName("BingoGameCamera");

			if (_fullScreenLoadingViewController != null)
			{
				_fullScreenLoadingViewController.Dismiss();
			}
			else
			{
				// With no loading controller there is no hide-end callback, so the move to the
				// room is made directly.
				HandleLoadAnimationCleared();
			}
		}
		#endregion

		private void HandleFullScreenCovered()
		{
			_fullScreenCovered = true;
		}

		private void HandleLoadAnimationCleared()
		{
			ApplicationController.GoToLoadedRoom();
		}
	}
}
