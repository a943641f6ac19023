/*
 * Covers the screen with a loading view while the world map controller preloads its background. It
 * moves to the loaded world map only after the preload reports completion and the view has
 * finished showing. Leaving the state disposes the lobby controller and dismisses the loading
 * view.
 */
using System.Collections;
using Belsavel.Core;
using Belsavel.Game.Lobby;
using UnityEngine;

namespace Belsavel.Game
{
	public class LoadingWorldMapStateMachineBehaviour : AppStateMachineBehaviour, IApplicationState
	{
		private FullScreenLoadingViewController _fullScreenLoadingViewController;
		private bool _preloadComplete;
		private bool _fullScreenCovered;

		[SerializeField]
		private string _prefabName = "FullScreenWorldLoadingView";

		public LoadingWorldMapStateMachineBehaviour()
		{
		}

		#region IApplicationState implementation
		public ApplicationController ApplicationController { get; set;  }
		public LobbyController LobbyController { get; set; }
		public IBingoRoomController BingoRoomController { get; set; }
		public WorldMap.WorldMapController WorldMapController { get; set; }
		#endregion

		#region State Events

		protected override void HandleStateEntered()
		{
			// Both flags are reset on each entry so values from an earlier visit cannot end the
			// wait early.
			_preloadComplete = false;
			_fullScreenCovered = false;
			_fullScreenLoadingViewController = new FullScreenLoadingViewController(_prefabName, HandleFullScreenCovered, null);
			FullScreenLoadingViewController.Present(_fullScreenLoadingViewController);

			CoroutineHelper.StartCoroutine(LoadWorldMap());
		}

		private IEnumerator LoadWorldMap()
		{
			// The preload starts before the wait, so it runs while the loading view is still being
			// shown.
			WorldMapController.PreloadBackground(HandlePreloadComplete);
			while (!_preloadComplete || !_fullScreenCovered)
			{
				yield return null;
			}

			ApplicationController.GoToLoadedWorldMap();
		}

		protected override void HandleStateExitedOrDestroyed()
		{
			if (LobbyController != null)
			{
				LobbyController.Dispose();
			}

			if (_fullScreenLoadingViewController != null)
			{
				_fullScreenLoadingViewController.Dismiss();
			}
		}
		#endregion

		private void HandlePreloadComplete()
		{
			_preloadComplete = true;
		}

		private void HandleFullScreenCovered()
		{
			_fullScreenCovered = true;
		}
	}
}
