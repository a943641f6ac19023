// Stand-in for UnityEngine.SceneManagement (the Unity engine). There is one scene; loading a scene
// by name records it as loaded (Single unloads the objects not kept across loads first). Scene
// content is not built.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode
	{
		Single,
		Additive
	}

	public partial struct Scene
	{
		public string name { get; internal set; }

		public bool IsValid()
		{
			return name != null;
		}

		public GameObject[] GetRootGameObjects()
		{
			return Object.FindObjectsOfType<Transform>().Where(t => t.parent == null).Select(t => t.gameObject).ToArray();
		}
	}

	public static partial class SceneManager
	{
		static readonly List<string> _loaded = new List<string> { "Init" };

		/// <summary>Not an engine member: the scenes loaded, oldest first.</summary>
		public static IList<string> LoadedScenes
		{
			get { return _loaded; }
		}

		public static Scene GetActiveScene()
		{
			return new Scene { name = _loaded[0] };
		}

		public static void LoadScene(string sceneName, LoadSceneMode mode = LoadSceneMode.Single)
		{
			if (mode == LoadSceneMode.Single)
			{
				EngineLoop.UnloadScene(false);
				_loaded.Clear();
			}
			_loaded.Add(sceneName);
		}

		public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode = LoadSceneMode.Single)
		{
			LoadScene(sceneName, mode);
			var op = new AsyncOperation();
			op.Complete();
			return op;
		}
	}
}
