/*
 * Creates an empty AssetManifest, and callers must still call Initialize before any lookup.
 */
using UnityEngine;
using Belsavel.Core;
using Belsavel.Core.Protobuf;

namespace Belsavel.Core
{
    public static class AssetManifestFactory
    {
        public static AssetManifest MakeAssetManifest()
        {
            return new AssetManifest();
        }        
    }
}
