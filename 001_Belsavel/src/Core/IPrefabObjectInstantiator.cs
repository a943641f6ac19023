/*
 * Asynchronous prefab instancing. A named prefab is loaded under a parent object with a fallback
 * prefab, and the outcome arrives through a callback taking the new object or a failure callback.
 */
using System;
using UnityEngine;

namespace Belsavel.Core {

/// <summary>
/// Coroutine-style routine that carries out one instantiation; the result comes only through the
/// two callbacks, not through a return value.
/// </summary>
public delegate System.Collections.IEnumerator InstantiateObjectDelegate (GameObject parentObject,
                                                                  string prefabName,
                                                                  GameObject fallbackPrefab,
                                                                  Action<GameObject> callback,
                                                                  Action failedCallback,
																  bool worldPositionStays);

public interface IPrefabObjectInstantiator {
	/// <summary>
	/// Takes the same inputs plus a garbage collection manager and a pooling config, and returns a
	/// handle that can be polled or cancelled.
	/// </summary>
	IPrefabLoadRequest CreateLoadRequest (PrefabGCManager gcManager,
                                          GameObject parentObject,
                                          string prefabName,
                                          GameObject fallbackPrefab,
                                          Action<GameObject> callback,
                                          Action failedCallback,
                                          PrefabObjectPoolingConfig poolConfig,
										  bool worldPositionStays);
}

}
