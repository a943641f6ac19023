using System;
using Belsavel.Core;
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.Game.WorldMap
{
	/// <summary>
	/// The world map while the app is on it: the loading state preloads its view behind the
	/// loading cover, the world map state presents it with a WorldMapViewController, and the states
	/// that leave the map dispose it.
	/// </summary>
	public class WorldMapController : IDisposable
	{
		public const string kWorldMapViewPrefabName = "WorldMapView";

		private ViewLoadRequest _loadRequest;
		private WorldMapView _view;
		private WorldMapViewController _viewController;
		private bool _presentWhenLoaded;
		private bool _disposed;

		/// <summary>
		/// Loads the view (hidden until Present) and calls back once it is there.
		/// </summary>
		public void PreloadBackground(Action onComplete)
		{
			if (_view != null || _disposed)
			{
				if (onComplete != null)
				{
					onComplete();
				}
				return;
			}
			_loadRequest = ViewManagerRegistry.MainViewManager.Create<WorldMapView>(kWorldMapViewPrefabName, view =>
			{
				_loadRequest = null;
				_view = view;
				_view.gameObject.SetActive(_presentWhenLoaded);
				if (_presentWhenLoaded)
				{
					PresentView();
				}
				if (onComplete != null)
				{
					onComplete();
				}
			});
		}

		public void Present()
		{
			_presentWhenLoaded = true;
			if (_view != null)
			{
				_view.gameObject.SetActive(true);
				PresentView();
			}
			else if (_loadRequest == null)
			{
				PreloadBackground(null);
			}
		}

		/// <summary>
		/// The intro explains choosing a world, so it is due once the player has a choice; the
		/// tutorial manager does not replay it once complete.
		/// </summary>
		public bool ShouldPlayWorldMapIntroTutorial(int level)
		{
			int tutorialId = GameContextModel<AppConstantsMessage, AppConstants>.Instance.WorldMapIntroTutorialId;
			return tutorialId > 0
				&& GameContextModel<WorldListMessage, WorldManager>.Instance.HasMultipleWorldsUnlockedAtLevel(level);
		}

		public void Dispose()
		{
			_disposed = true;
			if (_loadRequest != null)
			{
				_loadRequest.Cancel();
				_loadRequest = null;
			}
			if (_viewController != null)
			{
				_viewController.Dismiss();
				_viewController = null;
			}
			if (_view != null)
			{
				UnityEngine.Object.Destroy(_view.gameObject);
				_view = null;
			}
		}

		private void PresentView()
		{
			if (_viewController == null)
			{
				_viewController = new WorldMapViewController();
				_viewController.Present(_view);
			}
		}
	}
}
