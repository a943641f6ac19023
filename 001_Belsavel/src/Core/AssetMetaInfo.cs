/*
 * Serializable record of one asset's name, path, bundle name, bundle location, content version and
 * md5 digest. AssetMetaInfoExtensions fills it from an AssetMetaInfoMessage field by field.
 */
using System;

namespace Belsavel.Core
{
    [Serializable]
    public class AssetMetaInfo
    {
        public AssetMetaInfo(string assetName, string assetPath, string bundleName,
                             string bundleLocation, Version contentVersion, byte[] md5)
        {
            this.assetName = assetName;
            this.assetPath = assetPath;
            this.bundleName = bundleName;
            this.bundleLocation = bundleLocation;
            this.contentVersion = contentVersion;
            this.md5 = md5;
        }

        public string assetName;
        public string assetPath;
        public string bundleName;
        public string bundleLocation;
        public Version contentVersion;
        /// <summary>
        /// The md5 array is stored by reference, not copied.
        /// </summary>
        public byte[] md5;
    }
}
