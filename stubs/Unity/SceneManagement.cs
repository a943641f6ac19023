// Stand-in for UnityEngine.SceneManagement (the Unity engine). A scene is a name: loading one
// (Single) destroys the objects not kept with DontDestroyOnLoad, then EngineLoop.SceneBuilder (set by
// the host) fills it; sceneLoaded is raised once it is loaded. LoadSceneAsync finishes on the next frame.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode
	{
		Single,
		Additive
	}

	public partial struct Scene
	{
		internal string scenePath;

		public string name
		{
			get { return scenePath; }
		}

		public GameObject[] GetRootGameObjects()
		{
			return EngineLoop.AllGameObjects().Where(go => go.transform.parent == null && !go.isPrefab).ToArray();
		}

		public static bool operator ==(Scene a, Scene b) { return a.scenePath == b.scenePath; }
		public static bool operator !=(Scene a, Scene b) { return a.scenePath != b.scenePath; }
		public override bool Equals(object other) { return other is Scene && this == (Scene)other; }
		public override int GetHashCode() { return scenePath == null ? 0 : scenePath.GetHashCode(); }
	}

	public static partial class SceneManager
	{
		internal static readonly List<string> loaded = new List<string>();

		public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;

		public static Scene GetActiveScene()
		{
			return new Scene { scenePath = loaded.Count > 0 ? loaded[0] : "" };
		}

		public static void LoadScene(string sceneName, LoadSceneMode mode = LoadSceneMode.Single)
		{
			if (mode == LoadSceneMode.Single)
			{
				EngineLoop.UnloadScene(false);
				loaded.Clear();
			}
			if (!loaded.Contains(sceneName))
				loaded.Add(sceneName);
			if (EngineLoop.SceneBuilder != null)
				EngineLoop.SceneBuilder(sceneName);
			if (sceneLoaded != null)
				sceneLoaded(new Scene { scenePath = sceneName }, mode);
		}

		public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode = LoadSceneMode.Single)
		{
			var op = new AsyncOperation();
			EngineLoop.NextFrame(() =>
			{
				LoadScene(sceneName, mode);
				op.Complete();
			});
			return op;
		}
	}
}
