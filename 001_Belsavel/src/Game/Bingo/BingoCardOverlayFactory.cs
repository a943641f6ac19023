/*
 * Creates and recycles the three card overlays: bingoed, locked and auto-daub. Each overlay has
 * its own pool name. Every Make method goes through MakeOverlayObject, which tries the object pool
 * first and clones the matching static prefab when the pool returns null. The Make method then
 * returns the required view component. The matching Remove method gives the object back to the
 * pool under the same name. Methods are instance members, so a caller such as
 * BingoLockoutViewController keeps one static factory and shares it.
 */
using System;
using UnityEngine;
using Belsavel.Core;
using Belsavel.Game;

namespace Belsavel.Game.Bingo
{
    public class BingoCardOverlayFactory
    {
        public const string kBingoedPrefabName = "gamecard_bingoed";
        public const string kLockedPrefabName = "gamecard_locked";
        public const string kAutoDaubPrefabName = "gamecard_autodaub";

        public static GameObject OverlayBingoedPrefab { get; set; }
        public static GameObject OverlayLockedPrefab { get; set; }
        public static GameObject OverlayAutoDaubPrefab { get; set; }

        /// <summary>
        /// Throws when neither the pool nor a registered prefab gives an object. The message names
        /// the runtime type through GetType.
        /// </summary>
        GameObject MakeOverlayObject(GameObject parent, string prefabName, GameObject originalPrefab)
        {
            GameObject overlayObject = ObjectPoolFactory.GetObjectPool().InstantiateOnObject(parent, prefabName);
            
            if (overlayObject == null && originalPrefab != null)
            {
                overlayObject = GameObject.Instantiate(originalPrefab);
                overlayObject.transform.SetParent(parent.transform);
                overlayObject.SetActive(true);
            }
            
            if (overlayObject == null)
            {
                throw new Exception(string.Format("Failed to instantiate prefab from factory {0}", GetType().Name));
            }
            
            // Scale and position are reset for both pooled and cloned objects, so the overlay sits
            // at the container origin at unit scale.
            overlayObject.transform.localScale = Vector3.one;
            overlayObject.transform.localPosition = Vector3.zero;

            return overlayObject;
        }

        public BingoBingoedView MakeBingoedOverlay(GameObject parent)
        {
            GameObject overlayObject = MakeOverlayObject(parent, kBingoedPrefabName, OverlayBingoedPrefab);
            return overlayObject.GetRequiredComponent<BingoBingoedView>();
        }

        public BingoLockoutView MakeLockedOverlay(GameObject parent)
        {
            GameObject overlayObject = MakeOverlayObject(parent, kLockedPrefabName, OverlayLockedPrefab);
            return overlayObject.GetRequiredComponent<BingoLockoutView>();
        }

        public BingoAutoDaubView MakeAutoDaubOverlay(GameObject parent)
        {
            GameObject overlayObject = MakeOverlayObject(parent, kAutoDaubPrefabName, OverlayAutoDaubPrefab);
            return overlayObject.GetRequiredComponent<BingoAutoDaubView>();
        }

        public void RemoveBingoedOverlay(BingoBingoedView overlayView)
        {
            // This key must match the one MakeBingoedOverlay requests with, so the returned object
            // is filed under the bingoed overlay.
            ObjectPoolFactory.GetObjectPool().AddObject(overlayView.gameObject, kBingoedPrefabName, 5);
        }
        
        public void RemoveLockedOverlay(BingoLockoutView overlayView)
        {
            ObjectPoolFactory.GetObjectPool().AddObject(overlayView.gameObject, kLockedPrefabName, 5);
        }

        public void RemoveAutoDaubOverlay(BingoAutoDaubView overlayView)
        {
            ObjectPoolFactory.GetObjectPool().AddObject(overlayView.gameObject, kAutoDaubPrefabName, 5);
        }
    }
}
