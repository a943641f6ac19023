/*
 * Maps sprite names to the prefabs that carry them and keeps one live instance per prefab. The
 * lazy singleton reads a PackedSpriteData asset from Resources into _spriteMap once.
 * GetPackedSpriteReferenceIfAvailable strips a name to its bare file name, finds its prefab,
 * instantiates it on first use via the object pool or AssetManager, and asks its
 * PackedSpriteReference for the sprite. Each instance's ReferenceSet stamps a time on every read,
 * and RemoveExpiredReferenceSets destroys instances idle past a threshold.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.IO;
using Belsavel.Core.PackedSprite;

// Singleton class to interface with packed sprites
namespace Belsavel.Core
{
	public class PackedSpriteCodex
	{
		private const string kCodexResourcesRelativePrefabPath = "Prefabs/CodexPrefabs/PackedSpriteCodex";
		private static PackedSpriteCodex _instance = null;

		/// <summary>
		/// Sprite name to prefab name, filled once in the constructor and never changed afterwards.
		/// </summary>
		private Dictionary<string, string> _spriteMap = new Dictionary<string, string>();
		private Dictionary<string, ReferenceSet> _referenceMap = new Dictionary<string, ReferenceSet>();

		/// <summary>
		/// Reused scratch list, since _referenceMap cannot be changed while it is being enumerated.
		/// </summary>
		private List<string> _keysToRemove = new List<string>();

		private PackedSpriteCodex() {
			PackedSpriteData loadedCodexData = Resources.Load<PackedSpriteData>(kCodexResourcesRelativePrefabPath);
			// Missing data or mismatched lengths leave the map empty, so every lookup returns
			// null.
			if (loadedCodexData == null) {
				return;
			}

			if (loadedCodexData.keys.Length != loadedCodexData.values.Length) {
				return;
			}

			for (int i = 0; i < loadedCodexData.keys.Length; i++) {
				// Add throws on a duplicate key, which aborts construction and leaves _instance
				// null, so each Instance access retries.
				_spriteMap.Add(loadedCodexData.keys[i], loadedCodexData.values[i]);
			}

			if (_spriteMap.Count == 0) {
				return;
			}
		}

		public static PackedSpriteCodex Instance
		{
			get
			{
				if (_instance == null) {
					_instance = new PackedSpriteCodex();
				}

				return _instance;
			}
		}

		public Transform SpriteParentTransform
		{
		    get;
		    set;
		}

		private class ReferenceSet
		{
			long _startTime;
			PackedSpriteReference _reference;
			public ReferenceSet(PackedSpriteReference inputRef)
			{
				_reference = inputRef;
				_startTime = TimeUtils.Now;
			}

			public PackedSpriteReference Reference {
				get {
					// Reading the reference counts as use and restarts the expiry clock.
					_startTime = TimeUtils.Now;
					
					return _reference;
				}
			}

			public bool IsExpired(float threshold)
			{
				// Example: start 1000, now 1600 and threshold 500 give 600 > 500, so it is
				// expired; threshold uses TimeUtils.Now's units.
				if (TimeUtils.Now - _startTime > threshold) {
					return true;
				}

				return false;
			}
		}

		public bool RemoveExpiredReferenceSets(float thresholdTime) {
			bool shouldRemoveAnyPrefabs = false;
			
            foreach (KeyValuePair<string, ReferenceSet> kvp in _referenceMap)
			{
			    if (kvp.Value.IsExpired(thresholdTime))
				{
					_keysToRemove.Add(kvp.Key);
					// Unity's overloaded null check also catches a component that was already
					// destroyed.
					if (kvp.Value.Reference != null)
					{
						GameObject go = kvp.Value.Reference.gameObject;
						if (go != null)
						{
							GameObject.Destroy(go);
						}
					}

					// Reports true if any set expired, even one whose object was already gone.
					shouldRemoveAnyPrefabs = true;
                }
            }

			foreach (string key in _keysToRemove) {
				_referenceMap.Remove(key);
			}

			_keysToRemove.Clear();

			return shouldRemoveAnyPrefabs;
		}

		public Sprite GetPackedSpriteReferenceIfAvailable(string spriteName)
		{
			// Example: "UI/Icons/coin.png" becomes "coin", which is the key used for both maps.
			string potentialSpriteName = Path.GetFileNameWithoutExtension(spriteName);
			string spriteType = null;
			_spriteMap.TryGetValue(potentialSpriteName, out spriteType);

			if (spriteType == null) {
				return null;
			}

			ReferenceSet refSet = null;
			_referenceMap.TryGetValue(spriteType, out refSet);

			if (refSet == null) {
				refSet = LoadReferencePrefab(spriteType);
			}

			if (refSet == null) {
				return null;
			}

			// The prefab's own dictionary does the final lookup, so an unknown name inside a known
			// prefab still returns null.
			return refSet.Reference.GetPackedSpriteReference(potentialSpriteName);
		}

		private ReferenceSet LoadReferencePrefab(string prefabName) {
			// The pool is tried first with an empty pool key; a miss falls back to a synchronous
			// AssetManager load.
			GameObject packedSpriteUISpritePrefabObj = ObjectPoolFactory.GetObjectPool(string.Empty).InstantiateObject(prefabName);

			if (packedSpriteUISpritePrefabObj == null) {
				string spriteResource = prefabName + ".prefab";
				
				AssetLoadRequest loadReq = AssetManager.Instance.LoadAsset (spriteResource, null, false);
				
				if (!string.IsNullOrEmpty (loadReq.Error)) {
					return null;
				}
				
				GameObject spritePrefab = loadReq.Asset<GameObject>();
				
				if (spritePrefab == null) {
					return null;
				}

				packedSpriteUISpritePrefabObj = UnityEngine.Object.Instantiate(spritePrefab);
			}

			// Unparented instances stay at the scene root.
			if (SpriteParentTransform != null)
			{
				packedSpriteUISpritePrefabObj.transform.SetParent(SpriteParentTransform);
			}

			PackedSpriteReference spriteRef = packedSpriteUISpritePrefabObj.GetComponent<PackedSpriteReference>();
			if (spriteRef == null)
			{
				// The set is still stored after the breadcrumb, with a null reference.
				CrashReporterController.Instance.LeaveBreadcrumb(string.Format("Invalid reference loade for {0}", prefabName));
			}

			ReferenceSet newRef = new ReferenceSet(spriteRef);
			// Replaces any earlier set for the prefab without destroying its object.
			_referenceMap[prefabName] = newRef;

			return newRef;
		}
	}
}
