/*
 * Offers a lazily created singleton for live broadcast control, plus static events that report
 * broadcast, camera and permission outcomes. In this code the query methods return false and the
 * control methods take no action. Outcomes arrive through LiveReplayKitUtilsListener, whose
 * string-message handlers raise the matching static event, with true on success and false on
 * error, or invoke the stored permission callback. Creating the instance reads the listener
 * singleton's GameObject name and passes it to SetCallbackTarget.
 */
using System;
using UnityEngine;


namespace Belsavel.ReplayKit
{
    public class LiveReplayKitUtils
    {
        // public static members

        public static event Action<Boolean, String> OnBroadcastServiceSelected = (Boolean result, String message) => { };
        /// <summary>
        /// Each of these static events, like the one above, starts with an empty handler, so the
        /// listener can invoke it directly even when nobody has subscribed.
        /// </summary>
        public static event Action<Boolean, String> OnBroadcastStarted = (Boolean result, String message) => { };
        public static event Action<Boolean, String> OnBroadcastFinished = (Boolean result, String message) => { };
        public static event Action OnCameraViewMoveBegan = () => { };
        public static event Action OnCameraViewMoveEnded = () => { };

        // static singleton property

        private static LiveReplayKitUtils _instance;
        /// <summary>
        /// Created on first access, which is when the constructor reads the listener name.
        /// </summary>
        public static LiveReplayKitUtils Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new LiveReplayKitUtils();
                }
                return _instance;
            }
        }

        // constructor

        #region Constructor

        public LiveReplayKitUtils()
        {
            // Construction depends on the listener singleton's Instance being available, since
            // ListenerName reads its GameObject.
            SetCallbackTarget(ListenerName);
        }

        #endregion

        // public methods
        #region Public API

        private void SetCallbackTarget(string name)
        {
        }

        public bool IsBroadcastingAvailable()
        {
            return false;
        }

        public bool IsBroadcasting()
        {
            return false;
        }

        public void SelectBroadcastService()
        {
        }

        public void StartBroadcast()
        {
        }

        public void PauseBroadcast()
        {
        }

        public bool IsPaused()
        {
            return false;
        }

        public void ResumeBroadcast()
        {
        }

        public void FinishBroadcast()
        {
        }

        public bool IsCameraVisible()
        {
            return false;
        }

        public void SetCameraVisible(bool enabled)
        {
        }

        public bool IsMicrophoneEnabled()
        {
            return false;
        }

        public void SetMicrophoneEnabled(bool enabled)
        {
        }

        /// <summary>
        /// Shared by both permission requests, so a later camera or microphone request replaces the
        /// callback of an earlier one; the listener invokes whichever was stored last.
        /// </summary>
        private Action<Boolean, String> _permissionCallback;

        public void RequestCameraPermission(Action<Boolean, String> callback)
        {
            _permissionCallback = callback;
        }
        
        public void RequestMicrophonePermission(Action<Boolean, String> callback)
        {
            _permissionCallback = callback;
        }

        #endregion

        #region Native handlers

        // listener class

        private class LiveReplayKitUtilsListener : Singleton<LiveReplayKitUtilsListener>
        {
            /// <summary>
            /// Each success and error handler pair feeds one event, passing true or false along
            /// with the message unchanged.
            /// </summary>
            public void OnBroadcastServiceSelected(string message)
            {
                LiveReplayKitUtils.OnBroadcastServiceSelected(true, message);
            }
            public void OnBroadcastServiceSelectedError(string message)
            {
                LiveReplayKitUtils.OnBroadcastServiceSelected(false, message);
            }
            public void OnBroadcastStarted(string message)
            {
                LiveReplayKitUtils.OnBroadcastStarted(true, message);
            }
            public void OnBroadcastStartedError(string message)
            {
                LiveReplayKitUtils.OnBroadcastStarted(false, message);
            }
            public void OnBroadcastFinished(string message)
            {
                LiveReplayKitUtils.OnBroadcastFinished(true, message);
            }
            public void OnBroadcastFinishedError(string message)
            {
                LiveReplayKitUtils.OnBroadcastFinished(false, message);
            }
            /// <summary>
            /// Authorized maps to true, while denied and restricted both map to false; a Request
            /// method must have stored a callback before these handlers run.
            /// </summary>
            public void OnPermissionAuthorized(string message)
            {
                LiveReplayKitUtils.Instance._permissionCallback(true, message);
            }
            public void OnPermissionDenied(string message)
            {
                LiveReplayKitUtils.Instance._permissionCallback(false, message);
            }
            public void OnPermissionRestricted(string message)
            {
                LiveReplayKitUtils.Instance._permissionCallback(false, message);
            }
            public void OnCameraPanBegan(string message)
            {
                LiveReplayKitUtils.OnCameraViewMoveBegan();
            }
            public void OnCameraPanEnded(string message)
            {
                LiveReplayKitUtils.OnCameraViewMoveEnded();
            }
        }
        #endregion

        // private stuff

        private string ListenerName
        {
            get
            {
                // This name is what the constructor passes as the callback target.
                return Singleton<LiveReplayKitUtilsListener>.Instance.gameObject.name;
            }
        }
    }
}
