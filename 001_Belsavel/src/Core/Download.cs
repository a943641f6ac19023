using UnityEngine;
using System;

namespace Belsavel.Core
{
    public class Download : CustomYieldInstruction, IDisposable
    {
        const string kCanceledError = "This request was canceled";

        // This will happen when a player is downloading, but not started sending the Www before the AssetManager has been destroyed
        // This is disallowed, and should never happen as the AssetManager is marked DontDestroyOnLoad
        const string kDisposedError = "This request has been disposed, and should not be accessed.";

        /// <summary>
        /// Flags kept in _requestStateMask, which are set with |= and never cleared.
        /// </summary>
        const int kCanceledBit = 1;
        const int kStartedBit = 1 << 1;

        public Download(string url)
        {
            _url = url;
            _disposed = false;
        }

        public string Url { get{ return _url; } }

        public WWW Request { get{ return _request; } }
        public virtual int BytesDownloaded
        {
            get
            {
                // Reports zero before the request starts, after dispose, or whenever any error is
                // reported.
                if (Request == null || !string.IsNullOrEmpty(Error)) {
                    return 0; // Precondition fail means we should have no bytes.
                }
                return Request.bytesDownloaded;
            }
        }

        public float Progress { 
            get {
                // After a cancel the WWW has been disposed and nulled, so a canceled download
                // reports full progress.
                if (Request != null) {
                    return Request.progress;
                }
                else if (IsCanceled) {
                    return 1.0f;
                }
                else {
                    return 0f;
                }
            }
        }

        public bool IsFinished {
            get {
                return IsCanceled || (Request != null && Request.isDone);
            }
        }

        public bool IsStarted
        {
            get {
                return (_requestStateMask & kStartedBit) != 0;
            }
        }

        public bool IsCanceled {
            get {
                return (_requestStateMask & kCanceledBit) != 0;
            }
        }

        public string Error { 
            get {
                if (IsCanceled) {
                    return kCanceledError; 
                }
                else if (Request != null && Request.error != null) {
                    return string.Format("{0}\n{1}", Request.url, Request.error);
                }
                else if (_disposed) {
                    return kDisposedError;
                }
                else {
                    return null;
                }
            }
        }

        public void StartRequest()
        {
            // Starting a disposed download only logs a warning and leaves IsStarted false.
            if (!_disposed) {
                _request = CreateRequest(Url);
                _requestStateMask |= kStartedBit;
            } else {
                Debug.LogWarningFormat("Trying to start a disposed download request: {0}", Url);
            }
        }

        public void CancelRequest()
        {
            Dispose();
            _requestStateMask |= kCanceledBit;
        }

        protected virtual WWW CreateRequest(string url)
        {
            return new WWW(url);
        }

        public T GetAsset<T>() where T : class
        {
            // Returns null unless the download finished with no error. The supported types are
            // AssetBundle, byte[], non-readable Texture2D and AudioClip, and any other T gives
            // null.
            if (!IsFinished || IsCanceled || Error != null) {
                return null;
            }
            Type t = typeof(T);
            if (t.Equals(typeof(AssetBundle))) {
                return Request.assetBundle as T;
            }
            else if (t.Equals(typeof(byte[]))) {
                return Request.bytes as T;
            }
            else if (t.Equals(typeof(Texture2D))) {
                return Request.textureNonReadable as T;
            }
            else if (t.Equals(typeof(AudioClip))) {
                return Request.audioClip as T;
            }
            else {
                return null;
            }
        }

        public override bool keepWaiting
        {
            get { return !IsFinished; }
        }

        /// <summary>
        /// A second call finds the WWW already null and only sets the disposed flag again.
        /// </summary>
        public void Dispose()
        {
            // WWWs sent to StreamingAssets must be Disposed.
            if (Request != null)
            {
                Request.Dispose();
                _request = null;
            }
            _disposed = true;
        }

        private bool _disposed;
        private int _requestStateMask;
        private string _url;
        private WWW _request;
    }

}
