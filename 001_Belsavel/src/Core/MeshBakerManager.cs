using UnityEngine;
using Belsavel.CellBoard;
using Belsavel.Core;
using Belsavel.Core.GameContext;
using System.Collections.Generic;
using System.Collections;

/// <summary>
/// Implements a singleton that proxies all meshes to the meshbaker.
/// This allows having multiple meshbakers that all save to the same output rather than
/// having multiple output renderers
/// </summary>
namespace Belsavel.Core
{
	/// <summary>
	/// Collects renderers added and removed during a frame and applies them to the shared baker in
	/// one batch from LateUpdate, once assets are linked and baking is not paused.
	/// </summary>
	public class MeshBakerManager : MonoBehaviour
	{
		private const string kSingletonName = "MeshBakerManager";
		private static MeshBakerManager _instance;

		public MB3_MeshBakerCommon meshbaker;
		public MB2_UpdateSkinnedMeshBoundsFromBounds boundsScript;
		public SkinnedMeshRenderer skinnedMesh;
		public string setMeshbakerToLayer;

		public string meshbakerResultName;
		public string meshbakerMaterial;

		[SerializeField]
		private MeshBakerManagerConfigurator _configurator;

		private HashSet<SkinnedMeshRenderer> _pendingRenderersToAdd;
		private HashSet<SkinnedMeshRenderer> _pendingRenderersToDelete;
		private HashSet<SkinnedMeshRenderer> _allContainedRenderers;
		private Material _overrideMaterial;

		private List<GameObject> _cachedObjectsToAddList;
		private List<GameObject> _cachedObjectsToDeleteList;

		private bool _meshIsDirty;
		private bool _meshBakingPaused;
		private bool _assetLinked;

		public static event System.Action MeshUpdated = () => { };


		/// <summary>
		/// Resolves lazily to the registry's default manager, so the first access must come after
		/// the registry exists.
		/// </summary>
		public static MeshBakerManager Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = MeshBakerManagerRegistry.Instance.GetMeshBakerManager();
				}

				return _instance;
			}
		}

		private void Awake()
		{
			// Clear out any meshes that may have existed from the last play session.
			meshbaker.ClearMesh();

			if (boundsScript != null)
			{
				boundsScript.objects = new List<GameObject>();
			}

			_pendingRenderersToAdd = new HashSet<SkinnedMeshRenderer>();
			_pendingRenderersToDelete = new HashSet<SkinnedMeshRenderer>();
			_allContainedRenderers = new HashSet<SkinnedMeshRenderer>();

			_cachedObjectsToAddList = new List<GameObject>();
			_cachedObjectsToDeleteList = new List<GameObject>();

			_assetLinked = false;
			_meshIsDirty = false;

			// Baking stays blocked until this coroutine finishes and sets _assetLinked; requests
			// made before then are kept in the pending sets.
			CoroutineHelper.StartCoroutineWithBehaviour(LinkAssets(), this);

			// Hook up necessary event handlers so that we can repair the board on change/destruction
			GameContextController.OnGameContextUpdated += HandleOnGameContextUpdated;
			BoardManager.OnBoardWillDestroy += HandleOnBoardWillDestroy;
			DeviceUtils.DidReceiveMemoryWarning += HandleDidReceiveMemoryWarning;
		}

		private void HandleDidReceiveMemoryWarning()
		{
			meshbaker.OnReceiveMemoryWarning();
		}

		private void OnDestroy()
		{
			GameContextController.OnGameContextUpdated -= HandleOnGameContextUpdated;
			BoardManager.OnBoardWillDestroy -= HandleOnBoardWillDestroy;
			DeviceUtils.DidReceiveMemoryWarning -= HandleDidReceiveMemoryWarning;
		}

		private void LateUpdate()
		{
			ProcessMeshUpdate();
		}

		public void PauseBaking()
		{
			_meshBakingPaused = true;
		}

		public void ResumeBaking()
		{
			_meshBakingPaused = false;
		}

		/// <summary>
		/// Cancels a pending removal first, so remove followed by add in one frame leaves the
		/// renderer in the mesh. Adding one that is already contained or already pending does not
		/// mark the mesh dirty.
		/// </summary>
		public void AddBake(SkinnedMeshRenderer meshRenderer)
		{
			_pendingRenderersToDelete.Remove(meshRenderer);

			if (!_allContainedRenderers.Contains(meshRenderer))
			{
				if (_pendingRenderersToAdd.Add(meshRenderer))
				{
					_meshIsDirty = true;
				}
			}
		}

		/// <summary>
		/// Only renderers already baked are queued for deletion; one that is still only pending is
		/// just dropped from the add set.
		/// </summary>
		public void RemoveBake(SkinnedMeshRenderer meshRenderer, bool updateImmediately = false)
		{
			_pendingRenderersToAdd.Remove(meshRenderer);

			if (_allContainedRenderers.Contains(meshRenderer))
			{
				if (_pendingRenderersToDelete.Add(meshRenderer))
				{
					_meshIsDirty = true;
				}

				if (updateImmediately)
				{
					// Reaches the baker only when linked, dirty and not paused; otherwise the
					// removal waits for the next LateUpdate.
					ProcessMeshUpdate();
				}
			}
		}

		private void ProcessMeshUpdate()
		{
			if (_assetLinked && _meshIsDirty && !_meshBakingPaused)
			{
				_cachedObjectsToAddList.Clear();
				foreach (var mesh in _pendingRenderersToAdd)
				{
					// Destroyed renderers compare equal to null through Unity's operator and are
					// skipped, but they still leave the pending set when it is cleared below.
					if (mesh != null)
					{
						mesh.enabled = true;
						_cachedObjectsToAddList.Add(mesh.gameObject);

						if (boundsScript != null)
						{
							boundsScript.objects.Add(mesh.gameObject);
						}

						_allContainedRenderers.Add(mesh);
					}
				}

				_cachedObjectsToDeleteList.Clear();
				foreach (var mesh in _pendingRenderersToDelete)
				{
					if (mesh != null)
					{
						_cachedObjectsToDeleteList.Add(mesh.gameObject);

						if (boundsScript != null)
						{
							boundsScript.objects.Remove(mesh.gameObject);
						}

						_allContainedRenderers.Remove(mesh);
					}
				}

				// Do the heavy lifting and bake our meshs.
				meshbaker.AddDeleteGameObjects(_cachedObjectsToAddList.ToArray(), _cachedObjectsToDeleteList.ToArray(), true);
				UpdateMesh();

				// Only reset layers and override materials if something was actually added
				if (_cachedObjectsToAddList.Count > 0)
				{
					if (!string.IsNullOrEmpty(setMeshbakerToLayer))
					{
						gameObject.SetLayerRecursively(setMeshbakerToLayer);
					}

					// Reapplied after each bake that adds objects, which keeps the material
					// captured at link time on the combined renderer.
					skinnedMesh.sharedMaterial = _overrideMaterial;
				}

				// Cleared only after a bake, so changes made while paused or unlinked build up and
				// are applied together.
				_pendingRenderersToAdd.Clear();
				_pendingRenderersToDelete.Clear();

				_meshIsDirty = false;
			}
		}

		private void UpdateMesh()
		{
			meshbaker.Apply();
			MeshUpdated();
		}

		private IEnumerator LinkAssets()
		{
			if (!string.IsNullOrEmpty(meshbakerResultName))
			{
				AssetLoadRequest meshbakerResultRequest = AssetManager.Instance.LoadAsset(meshbakerResultName + ".asset");
				yield return CoroutineHelper.StartCoroutineWithBehaviour(meshbakerResultRequest, this);

				if (string.IsNullOrEmpty(meshbakerResultRequest.Error))
				{
					MB2_TextureBakeResults bakeResult = meshbakerResultRequest.Asset<MB2_TextureBakeResults>();
					meshbaker.textureBakeResults = bakeResult;
				}
				else
				{
					// A failed load returns without setting _assetLinked, so baking stays off
					// until a later relink succeeds.
					yield break;
				}
			}

			// A material already on the renderer is kept and is not reloaded.
			if (!string.IsNullOrEmpty(meshbakerMaterial) && skinnedMesh.sharedMaterial == null)
			{
				AssetLoadRequest materialRequest = AssetManager.Instance.LoadAsset(meshbakerMaterial + ".mat");
				yield return CoroutineHelper.StartCoroutineWithBehaviour(materialRequest, this);

				if (string.IsNullOrEmpty(materialRequest.Error))
				{
					Material bakeMaterial = materialRequest.Asset<Material>();
					skinnedMesh.sharedMaterial = bakeMaterial;
				}
				else
				{
					yield break;
				}
			}

			// Do any additional configuring of the MeshBaker.
			if (_configurator != null)
			{
				yield return CoroutineHelper.StartCoroutineWithBehaviour(_configurator.Configure(this), this);
			}

			_assetLinked = true;
			// Captured after the configurator runs, so a material it swapped in becomes the
			// override.
			_overrideMaterial = skinnedMesh.sharedMaterial;
		}

		private void HandleOnGameContextUpdated(Dictionary<string, object> updatedKeys)
		{
			if (updatedKeys.ContainsKey("Board"))
			{
				// The board was updated - this means it is recreated and all the materials/skins are reset so we must relink our assets.
				// This is kind of heavy handed, but we can make it more refined if we find that is needed.
				CoroutineHelper.StartCoroutineWithBehaviour(LinkAssets(), this);
			}
		}

		private void HandleOnBoardWillDestroy()
		{
			// Blocks baking until the relink started by the board update completes.
			_assetLinked = false;

			// Clear out the current results from the meshbaker.
			// Note that we do not want to clear once this object is destroyed, we must rebake
			meshbaker.ClearMesh();

			if (boundsScript != null)
			{
				boundsScript.objects.Clear();
			}

			// Pending deletions are dropped because the mesh has been cleared; pending additions
			// are kept and merged with everything that was baked.
			_allContainedRenderers.ExceptWith(_pendingRenderersToDelete);
			_pendingRenderersToDelete.Clear();

			// Re-add all the objects the next time we attempt to bake.
			// This may cause some stale references to be added, it is the receiving script's responsibility to check the validity
			// of the reference it is saving (by using Unity == null operator instead of objInstance == null or .isNull)
			foreach (var renderer in _allContainedRenderers)
			{
				_pendingRenderersToAdd.Add(renderer);
			}

			_allContainedRenderers.Clear();

			_meshIsDirty = true;
		}
	}
}
