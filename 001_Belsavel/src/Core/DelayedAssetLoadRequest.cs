/*
 * Stands in for an asset load whose real request is assigned later through DelayedLoadRequest.
 * Once that request is set, error, progress, completion and the asset are forwarded to it.
 * Cancellation overrides everything: the request reports finished, zero progress, a fixed error
 * and no asset.
 */
using System;
using UnityEngine;

namespace Belsavel.Core
{
    public class DelayedAssetLoadRequest : AssetLoadRequest
    {
        const string kCancelError = "Error: Canceled before delayed load request started";

        public string AssetName { get { return _assetName; } }

        public System.Type AssetType { get { return _assetType; }}

        public AssetLoadRequest DelayedLoadRequest { get; set; }

        public override string Error {
            get {
                if (_canceled) {
                    return kCancelError;
                }
                if (DelayedLoadRequest != null) {
                    return DelayedLoadRequest.Error;
                }
                return null;
            }
        }

        public override bool IsFinished {
            get {
                return _canceled || (DelayedLoadRequest != null && DelayedLoadRequest.IsFinished);
            }
        }

        public override float Progress {
            get {
                // Before the real request is assigned, the placeholder reads as unfinished with no
                // error and zero progress, so callers keep waiting.
                if (_canceled || DelayedLoadRequest == null) {
                    return 0;
                }
                return DelayedLoadRequest.Progress;
            }
        }

        public override T Asset<T>() {
            if (!_canceled && DelayedLoadRequest != null) {
                return DelayedLoadRequest.Asset<T>();
            }
            return null;
        }

        /// <summary>
        /// Only sets a flag, so an inner request that is already assigned keeps running.
        /// </summary>
        public void CancelRequest() {
            _canceled = true;
        }

        public DelayedAssetLoadRequest(string assetName, Type assetType) : base() {
            _assetName = assetName;
            _assetType = assetType;
        }

        private bool _canceled;
        private string _assetName;
        private System.Type _assetType;
    }
}
