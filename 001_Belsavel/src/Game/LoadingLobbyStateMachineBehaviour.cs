/*
 * Covers the screen with a loading view, waits until the view reports it has finished showing,
 * then moves to the loaded lobby. Leaving the state disposes the world map controller and
 * dismisses the loading view. No hide callback is passed, so nothing waits for the view to finish
 * hiding.
 */
using System.Collections;
using Belsavel.Core;
using Belsavel.Game.Lobby;
using UnityEngine;

namespace Belsavel.Game
{
	public class LoadingLobbyStateMachineBehaviour : AppStateMachineBehaviour, IApplicationState
	{
		private FullScreenLoadingViewController _fullScreenLoadingViewController;
		private bool _fullScreenCovered;

		[SerializeField]
		private string _prefabName = "FullScreenWorldLoadingView";

		public LoadingLobbyStateMachineBehaviour()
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
			// Reset on each entry so a flag left true from an earlier visit cannot skip the wait.
			_fullScreenCovered = false;
			_fullScreenLoadingViewController = new FullScreenLoadingViewController(_prefabName, HandleFullScreenCovered, null);
			FullScreenLoadingViewController.Present(_fullScreenLoadingViewController);

			CoroutineHelper.StartCoroutine(LoadLobby());
		}

		private IEnumerator LoadLobby()
		{
			// Polled once per frame; the show-end callback sets the flag.
			while (!_fullScreenCovered)
			{
				yield return null;
			}

			ApplicationController.GoToLoadedLobby();
		}

		protected override void HandleStateExitedOrDestroyed()
		{
			if (WorldMapController != null)
			{
				WorldMapController.Dispose();
			}

			if (_fullScreenLoadingViewController != null)
			{
				_fullScreenLoadingViewController.Dismiss();
			}
		}
		#endregion

		private void HandleFullScreenCovered()
		{
			_fullScreenCovered = true;
		}
	}
}
