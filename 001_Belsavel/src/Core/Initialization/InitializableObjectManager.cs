using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Belsavel.Core.Initialization
{
	/// <summary>
	/// Creates the manager prefabs kept in a Resources folder under a parent and starts every
	/// IInitializable on them: the full initialization after a login, the one before login
	/// otherwise. Once each has initialized or failed, onFinished runs.
	/// </summary>
	public static class InitializableObjectManager
	{
		public static void InstantiateAndInitializeObjects(string resourcesPath, bool didLogin, Transform parent, Action onFinished)
		{
			var initializables = new List<IInitializable>();
			foreach (GameObject prefab in Resources.LoadAll<GameObject>(resourcesPath))
			{
				GameObject instance = UnityEngine.Object.Instantiate(prefab, parent);
				instance.name = prefab.name;
				initializables.AddRange(instance.GetComponentsInChildren<IInitializable>());
			}

			foreach (IInitializable initializable in initializables)
			{
				if (didLogin)
					initializable.Initialize();
				else
					initializable.InitializeBeforeLogin();
			}

			CoroutineHelper.StartCoroutine(WaitThenFinish(new List<IInitializable>(initializables), onFinished));
		}

		static IEnumerator WaitThenFinish(List<IInitializable> initializables, Action onFinished)
		{
			yield return new WaitForInitialization(initializables);
			if (onFinished != null)
				onFinished();
		}
	}
}
