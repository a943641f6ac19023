/*
 * Loads a prefab by name, hands an instance to a callback and returns a handle that can cancel the
 * work or report whether it is still running. A coroutine first tries the object pool. On a miss
 * it loads the ".prefab" asset through the AssetManager, one step per frame, then instantiates it.
 * Either path parents the object before reporting success.
 */
using System;
using System.Collections;
using Belsavel.Core;
using UnityEngine;

namespace Belsavel.Game
{
	public class BingoPrefabLoader
	{
		private class BingoPrefabLoadRequest : IPrefabLoadRequest
		{
			private ICoroutineHelper _loadingCoroutine;

			public BingoPrefabLoadRequest(ICoroutineHelper helper)
			{
				_loadingCoroutine = helper;
			}

			public void Cancel()
			{
				_loadingCoroutine.Stop();
			}

			public bool IsLoading()
			{
				return _loadingCoroutine.IsRunning();
			}
		}

		public static IPrefabLoadRequest InstantiateObject(string prefabname, GameObject parent, Action<GameObject> successCallback, Action<string> failureCallback = null)
		{
			// Null callbacks become no-ops, so the coroutine can call them without checks.
			successCallback = successCallback ?? ((a) => { });
			failureCallback = failureCallback ?? ((a) => { });

			var coroutine = CoroutineHelper.StartCoroutine(InternalInstantiateObject(parent, prefabname, successCallback, failureCallback));
			return new BingoPrefabLoadRequest(coroutine);
		}

		private static IEnumerator InternalInstantiateObject(GameObject parent, string prefabname, Action<GameObject> successCallback, Action<string> failureCallback)
		{
			var pool = ObjectPoolFactory.GetObjectPool();
			GameObject obj = pool.InstantiateObject(prefabname);

			if (obj != null)
			{
				SetupGameObject(obj, parent);

				successCallback(obj);
				yield break;
			}

			var request = AssetManager.Instance.LoadAsset(prefabname + ".prefab");
			while (request.MoveNext())
			{
				yield return null;
			}

			obj = request.Asset<GameObject>();

			if (obj == null)
			{
				// Default message, used when the asset came back null and the request gave no
				// error text.
				string errorMessage = "Possibly duplicate name in resources.";
				if (!string.IsNullOrEmpty(request.Error))
				{
					errorMessage = request.Error;
				}
				failureCallback(errorMessage);
				yield break;
			}

			obj = GameObject.Instantiate(obj);

			SetupGameObject(obj, parent);

			successCallback(obj);
		}

		private static void SetupGameObject(GameObject obj, GameObject parent)
		{
			if (parent != null)
			{
				// Passing false keeps the object's local position, rotation and scale instead of
				// preserving its world-space placement.
				obj.transform.SetParent(parent.transform, false);
			}
		}
	}
}
