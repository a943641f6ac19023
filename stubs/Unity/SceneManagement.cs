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

		public string path
		{
			get { return scenePath; }
		}

		public bool isLoaded
		{
			get { return scenePath != null && SceneManager.loaded.Contains(scenePath); }
		}

		public bool IsValid()
		{
			return scenePath != null;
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
		public static event UnityAction<Scene> sceneUnloaded;

		public static int sceneCount
		{
			get { return loaded.Count; }
		}

		public static Scene GetActiveScene()
		{
			return new Scene { scenePath = loaded.Count > 0 ? loaded[0] : "" };
		}

		public static Scene GetSceneAt(int index)
		{
			return new Scene { scenePath = loaded[index] };
		}

		public static Scene GetSceneByName(string name)
		{
			return new Scene { scenePath = loaded.Contains(name) ? name : null };
		}

		public static void LoadScene(string sceneName, LoadSceneMode mode = LoadSceneMode.Single)
		{
			if (mode == LoadSceneMode.Single)
			{
				EngineLoop.UnloadScene(false);
				foreach (string old in loaded.ToArray())
				{
					loaded.Remove(old);
					if (sceneUnloaded != null)
						sceneUnloaded(new Scene { scenePath = old });
				}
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

		public static AsyncOperation UnloadSceneAsync(string sceneName)
		{
			loaded.Remove(sceneName);
			if (sceneUnloaded != null)
				sceneUnloaded(new Scene { scenePath = sceneName });
			var op = new AsyncOperation();
			op.Complete();
			return op;
		}
	}
}
