/*
 * Fetches an asset bundle through Unity's cache. The hash constructor stores kNoVersion, and that
 * value makes CreateRequest use the Hash128 overload. Every other version goes through the
 * integer-version overload.
 */
using UnityEngine;
namespace Belsavel.Core
{
    public class AssetBundleDownload : Download
    {
        private int _version;
        private Hash128 _hash;

        const int kDefaultVersion = 1;
        const int kNoVersion = -1;

        public AssetBundleDownload(string url, int version = kDefaultVersion) : base(url) {
            _version = version;
        }

        public AssetBundleDownload(string url, Hash128 hash) : base(url) {
            _version = kNoVersion;
            _hash = hash;
        }

        public Hash128 Hash {
            get {
                return _hash;
            }
        }

        public override int BytesDownloaded {
            get {
                return 0;
            }
        }

        protected override WWW CreateRequest(string url) {
            // The -1 sentinel selects hash-based caching. Every other value, including the default
            // 1, is passed on as a version number.
            if (_version == kNoVersion)
            {
                return WWW.LoadFromCacheOrDownload(url, _hash);
            } 
            else
            {
                return WWW.LoadFromCacheOrDownload(url, _version);
            }
        }
    }
}
