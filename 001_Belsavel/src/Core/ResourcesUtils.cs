using UnityEngine;

namespace Belsavel.Core
{
	/// <summary>
	/// Prefabs from the Resources folder.
	/// </summary>
	public static class ResourcesUtils
	{
		/// <summary>A copy of the prefab at the path (null when there is none).</summary>
		public static GameObject Load(string path)
		{
			GameObject prefab = Resources.Load<GameObject>(path);
			if (prefab == null)
			{
				return null;
			}

			GameObject instance = Object.Instantiate(prefab);
			instance.name = prefab.name;
			return instance;
		}

		/// <summary>
		/// A copy of the prefab at the path under the parent, and its component T; null when the
		/// prefab is missing.
		/// </summary>
		public static T Load<T>(string path, GameObject parent, bool worldPositionStays = true) where T : Component
		{
			GameObject instance = Load(path);
			if (instance == null)
			{
				Debug.LogError("ResourcesUtils: no prefab at Resources/" + path);
				return null;
			}

			if (parent != null)
			{
				instance.transform.SetParent(parent.transform, worldPositionStays);
			}
			return instance.GetComponent<T>();
		}
	}
}
