/*
 * Keeps the listed mesh bakers paused until feature preloading finishes, then resumes them and
 * removes itself; if the preloader or managers are missing, it removes itself at once.
 */
using Belsavel.Core.Initialization;
using UnityEngine;

namespace Belsavel.Core
{

	public class PauseMeshBakerDuringFeatureLoading : MonoBehaviour
	{
		[SerializeField]
		private FeaturePreloadingBehaviour _featurePreloader;

		[SerializeField]
		private MeshBakerManager[] _meshBakerManagers;

		private void Awake()
		{
			if (_featurePreloader == null || _meshBakerManagers == null || _meshBakerManagers.Length == 0)
			{
				Destroy(this);
				return;
			}

			_featurePreloader.OnFeaturesFinishedLoading.AddListener(HandleFeatureFinishedLoading);

			foreach (var manager in _meshBakerManagers)
			{
				// Paused managers still queue adds and removes, and bake them together on the
				// first LateUpdate after resuming.
				manager.PauseBaking();
			}
		}

		private void HandleFeatureFinishedLoading()
		{
			_featurePreloader.OnFeaturesFinishedLoading.RemoveListener(HandleFeatureFinishedLoading);

			foreach (var manager in _meshBakerManagers)
			{
				manager.ResumeBaking();
			}

			Destroy(this);
		}
	}
}
