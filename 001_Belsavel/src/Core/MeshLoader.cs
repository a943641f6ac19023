/*
 * Loads meshes by name through AssetManager and assigns them to a MeshFilter. The loading
 * coroutine runs on a MeshLoader component added to the target object, so it is tied to that
 * object's lifetime. The loader appends ".asset", waits for the request and passes null to the
 * callback when the request reports an error.
 */
using UnityEngine;
using System.Collections;
using System;

namespace Belsavel.Core
{
	public class MeshLoader : MonoBehaviour
	{
		public static void LoadMeshOnObjectWithMeshFilter(GameObject onObject, string meshName, MeshFilter meshFilter, Action<Mesh> callback = null)
		{
			// Either null argument returns before loading, so the callback is never called.
			if (meshFilter == null) {
				return;
			}

			if (onObject == null) {
				return;
			}

			LoadMeshOnGameObject(onObject, meshName, mesh => {
				if (mesh != null) {
					// sharedMesh assigns the loaded asset without copying it, and a failed load
					// leaves the current mesh.
					meshFilter.sharedMesh = mesh;
				}

				if (callback != null) {
					callback(mesh);
				}
			});
		}

		public static void LoadMeshOnGameObject (GameObject gameObject, string meshName, Action<Mesh> callback)
		{
			// Reuses an existing MeshLoader on the object; Unity stops its coroutines if the
			// object is disabled or destroyed, and the callback is then skipped.
			MeshLoader loader = gameObject.GetOrAddComponent<MeshLoader>();
			loader.LoadMesh(meshName, callback);
		}

		void LoadMesh(string meshName, Action<Mesh> callback)
		{
			StartCoroutine(LoadMeshAsync(meshName, callback));
		}

		static IEnumerator LoadMeshAsync(string meshName, Action<Mesh> callback)
		{
			AssetLoadRequest request = AssetManager.Instance.LoadAsset(meshName + ".asset", null, true);
			yield return CoroutineHelper.StartCoroutine(request);

			Mesh mesh = null;
			if (string.IsNullOrEmpty(request.Error)) {
				mesh = request.Asset<Mesh>();
			}

			if (callback != null) {
				callback(mesh);
			}
		}
	}
}
