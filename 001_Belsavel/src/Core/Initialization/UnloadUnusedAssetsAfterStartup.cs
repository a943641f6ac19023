using System.Collections;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.AppConstants;
using UnityEngine;

namespace Belsavel.Core.Initialization
{
public class UnloadUnusedAssetsAfterStartup : MonoBehaviour
{
    [SerializeField] private FeaturePreloadingBehaviour _featurePreloader;

    // Avoid hanging around non-required asset bundles waiting for too long
    [SerializeField] private long _timeOutSeconds = 120;

    private void Start()
    {
        if (_featurePreloader != null)
        {
            _featurePreloader.OnFeaturesFinishedLoading.AddListener(HandleFeaturesFinishedLoading);
        }
        else
        {
            // Fail silently, but make sure to not use up memory
            Destroy(this);
        }
    }

    private void OnDestroy()
    {
        if (_featurePreloader != null)
        {
            _featurePreloader.OnFeaturesFinishedLoading.RemoveListener(HandleFeaturesFinishedLoading);
        }
    }

    private void HandleFeaturesFinishedLoading()
    {
        if (_featurePreloader != null)
        {
            // Removed first so a repeat event cannot start a second unload coroutine.
            _featurePreloader.OnFeaturesFinishedLoading.RemoveListener(HandleFeaturesFinishedLoading);
        }
        StartCoroutine(UnloadUnused());
    }
    
    private IEnumerator UnloadUnused()
    {
        // Unload unused asset bundles after all features finished loading because we want as much caching of shared assets as possible.
        List<string> assetBundlesToUnload = GameContextModel<ISharedConstants, SharedConstants>.Instance.AssetBundlesToUnload;
        List<string> assetBundlesSuccessfullyUnloaded = new List<string>();
        // Retries the bundles that could not be unloaded yet, once a second, until all are gone or
        // the timeout passes.
        long timeOutTime = TimeUtils.Now + _timeOutSeconds;
        while (assetBundlesToUnload.Count > 0 
            && timeOutTime >= TimeUtils.Now)
        {
            assetBundlesSuccessfullyUnloaded.Clear();
            for (int i = 0; i < assetBundlesToUnload.Count; ++i)
            {
                if (AssetManager.Instance.UnloadAndRemoveAssetBundleIfPossible(assetBundlesToUnload[i], false))
                {
                    assetBundlesSuccessfullyUnloaded.Add(assetBundlesToUnload[i]);
                }
            }

            for (int i = 0; i < assetBundlesSuccessfullyUnloaded.Count; ++i)
            {
                // Removal happens after the loop so the list is not changed while it is being
                // indexed.
                assetBundlesToUnload.Remove(assetBundlesSuccessfullyUnloaded[i]);
            }

            // Wait a second between runs so we don't run it too often in a short period of time.
            yield return new WaitForSeconds(1.0f);
        }

        // Runs even when the timeout ends the loop with bundles still loaded.
        Resources.UnloadUnusedAssets();
        Destroy(this);
    }
}
}
