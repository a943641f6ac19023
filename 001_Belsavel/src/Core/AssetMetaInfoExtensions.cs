/*
 * Turns stored bundle locations into loadable paths and converts AssetMetaInfoMessage objects into
 * AssetMetaInfo. A location that starts with the StreamingAssets: prefix has that prefix replaced
 * by the app's streaming assets path plus a platform folder. Any other location is returned
 * unchanged.
 */
namespace Belsavel.Core
{
    public static class AssetMetaInfoExtensions
    {
        static string kStreamingAssetPathPrefix = "StreamingAssets:";

        public static string GetAssetBundleLocation(string bundleLocation)
        {
            if (bundleLocation.StartsWith(kStreamingAssetPathPrefix))
            {
                if (UnityEngine.Application.isEditor)
                {
                    return BundleLocationEditor(bundleLocation);
                }
                if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.IPhonePlayer)
                {
                    return BundleLocationIOS(bundleLocation);
                }
                return BundleLocationAndroid(bundleLocation);
            }
            return bundleLocation;
        }

        public static string BundleLocationEditor(string bundleLocation)
        {
            var platformName = DeviceUtils.kAndroidOsName;
            return bundleLocation.Replace(
                kStreamingAssetPathPrefix, 
                "file://" + UnityEngine.Application.streamingAssetsPath + "/" + platformName);
        }

        public static string BundleLocationIOS(string bundleLocation)
        {
            return bundleLocation.Replace(
                kStreamingAssetPathPrefix, 
                "file://" + UnityEngine.Application.streamingAssetsPath + "/" + DeviceUtils.kiOSName);
        }

        public static string BundleLocationAndroid(string bundleLocation)
        {
            return bundleLocation.Replace(
                kStreamingAssetPathPrefix, 
                UnityEngine.Application.streamingAssetsPath + "/" + DeviceUtils.kAndroidOsName);
        }

        public static AssetMetaInfo CreateLegacyAssetMetaInfo(this AssetMetaInfoMessage message)
        {
            return new AssetMetaInfo(message.assetName, message.assetPath, message.bundleName, 
                                     message.bundleLocation, message.contentVersion, message.md5);
        }
    }
}
