/*
 * Custom yield instruction that keeps a coroutine suspended while the named loader or any of its
 * dependency loaders is still a key in the pending dictionary. It holds the caller's dictionary
 * itself, not a copy, so removals made elsewhere end the wait at the next check.
 */
using UnityEngine;
using System.Collections.Generic;
using Belsavel.Core;

//
// WaitUntilAssetBundleLoadersProcessed is used to yield on a request using the Download System in the new asset manager
//
namespace Belsavel.Core
{
    public class WaitUntilAssetBundleLoadersProcessed : CustomYieldInstruction
    {
        private Dictionary<string, CoroutineHelper> _pendingDependencies;
        private string _loaderName;
        private string[] _dependencyLoaderNames;

        private bool AllAssetBundlesLoaded
        {
            get
            {
                if (_pendingDependencies.ContainsKey(_loaderName))
                {
                    return false;
                }

                // Example: loader a with dependencies b and c keeps waiting while pending holds c
                // and finishes once c is removed. An empty dependency array checks only the
                // loader.
                foreach (var dependency in _dependencyLoaderNames)
                {
                    if (_pendingDependencies.ContainsKey(dependency))
                    {
                        return false;
                    }
                }

                return true;
            }
        }

        public WaitUntilAssetBundleLoadersProcessed(string loaderName, string[] dependencyLoaderNames, Dictionary<string, CoroutineHelper> pendingDependencies)
            : base()
        {
            _loaderName = loaderName;
            _dependencyLoaderNames = dependencyLoaderNames;
            _pendingDependencies = pendingDependencies;
        }

        public override bool keepWaiting
        {
            get
            {
                return !AllAssetBundlesLoaded;
            }
        }
    }
}
