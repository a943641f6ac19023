using UnityEngine.SceneManagement;

namespace Belsavel.Core
{
	/// <summary>
	/// Scene loads that wait a frame, so the objects destroyed this frame are gone first.
	/// </summary>
	public static class SceneManagerUtilsExtensions
	{
		public static void LoadSceneDelayed(string sceneName)
		{
			CoroutineHelper.WaitOneFrame(() => SceneManager.LoadScene(sceneName));
		}
	}
}
