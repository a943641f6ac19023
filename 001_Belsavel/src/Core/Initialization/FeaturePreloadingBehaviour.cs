using UnityEngine;
using UnityEngine.Events;

namespace Belsavel.Core.Initialization
{
	/// <summary>
	/// Scene object that tells its listeners (the mesh-baker pause, the unused-asset unload) when the
	/// features have finished preloading.
	/// </summary>
	public class FeaturePreloadingBehaviour : MonoBehaviour
	{
		public UnityEvent OnFeaturesFinishedLoading = new UnityEvent();
	}
}
