/*
 * Loads materials by name through AssetManager in coroutines and hands the result to a callback.
 * The renderer variants first put a shared fallback material on a renderer that has none, then
 * swap in the loaded material when it arrives. LoadMaterialAsync appends ".mat", waits for the
 * request and passes null to the callback when the request reports an error.
 */
using System.Collections;
using UnityEngine;
using System;

namespace Belsavel.Core
{
	public class MaterialLoader
	{
		/// <summary>
		/// Loaded once from Resources and shared by every renderer that needs a placeholder.
		/// </summary>
		private static Material _defaultClearMaterial;

		public static void LoadMaterialWithRenderer(string materialName, Renderer meshRenderer, Action<Material> callback = null)
		{
			// A null renderer returns before any load starts, so the callback is never called.
			if (meshRenderer == null) {
				return;
			}	

			// Gives the renderer a placeholder until the async load completes.
			if (meshRenderer.material == null) {
				if (_defaultClearMaterial == null) {
					_defaultClearMaterial = Resources.Load("default_material") as Material;
				}

				meshRenderer.material = _defaultClearMaterial;
			}

			LoadMaterial(materialName, material=> {
				// The renderer may be destroyed while loading; Unity's null check catches that,
				// and a failed load leaves the placeholder.
				if (meshRenderer != null && material != null) {
					meshRenderer.material = material;
				}

				if (callback != null) {
					// The callback runs even when material is null, so callers must handle a
					// failed load.
					callback(material);
				}
			});
		}

		public static void LoadMaterial(string materialName, Action<Material> callback = null)
		{
			CoroutineHelper.StartCoroutine(LoadMaterialAsync(materialName, callback));
		}
		
		public static void LoadMaterialOnObjectWithRenderer(GameObject onObject, string materialName, MeshRenderer meshRenderer, Action<Material> callback = null)
		{
			if (meshRenderer == null) {
				return;
			}	
			
			if (meshRenderer.material == null) {
				if (_defaultClearMaterial == null) {
					_defaultClearMaterial = Resources.Load("default_material") as Material;
				}
				
				meshRenderer.material = _defaultClearMaterial;
			}
			
			LoadMaterialOnObject(onObject, materialName, material=> {
				if (meshRenderer != null && material != null) {
					meshRenderer.material = material;
				}
				
				if (callback != null) {
					callback(material);
				}
			});
		}

		public static void LoadMaterialOnObject(GameObject onObject, string materialName, Action<Material> callback)
		{
			CoroutineHelper.StartCoroutine(LoadMaterialAsync(materialName, callback));
		}

		static private IEnumerator LoadMaterialAsync(string materialName, Action<Material> callback)
		{
			AssetLoadRequest request = AssetManager.Instance.LoadAsset(materialName + ".mat", null, true);
			// Waits until the request finishes before reading its error and asset.
			yield return CoroutineHelper.StartCoroutine(request);

			Material material = null;
			if (string.IsNullOrEmpty(request.Error)) {
				material = request.Asset<Material>();
			}

			if (callback != null) {
				callback(material);
			}
		}
	}
}
