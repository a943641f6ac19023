using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using FyberPlugin;
using Belsavel.Core;
using Belsavel.UI;

namespace Belsavel.RewardedVideoAds
{
    // For Fyber integrated guide:
    // http://developer.fyber.com/content/android/getting-started/guide/basic-mediation/
    public class FyberRewardedAdsPlaybackManager : IRewardedVideoAdsPlaybackManager
    {
        // Static members
        private static string kAdFinishedPlayingResponse = "CLOSE_FINISHED";

        // Customizable members
        public string failedMessageDialogHeader;
        public string failedMessageDialogMessage;
        public string sdkFailedMessageDialogMessage;
        public int requestCooldown; // Seconds, buffer in case Request was triggered but Play was never tapped - will be immediately available
        public int requestTimeout; // If no callback is received after this time, assume we failed
        public int playTimeout; // If no callback is received after this time, assume we failed
        public int multitaskTimeout; // Extra wait time for the app to come back into focus

        // Private members
        private bool _sdkInitialized;
        private bool _isRequestPending;
        private bool _isRequestValid;
        private long _lastRequestTime; // Important to use (i)UTC time (ie TimeUtils, not DateTime.Now)
        private bool _isPlayPending;
        private bool _isPlaying;
        private FyberPlugin.Ad _videoAd;
        private CoroutineHelper _requestTimeoutCoroutine;
        private CoroutineHelper _playTimeoutCoroutine;
        private IRewardedVideoAdsConfig _config;

        // Constructors

        public FyberRewardedAdsPlaybackManager(IRewardedVideoAdsConfig config = null)
        {
#if UNITY_ANDROID && !UNITY_EDITOR
            FyberAdColonyFix.AndroidInitializePlugin();
#endif

            _config = config ?? RewardedVideoAdsConfigFactory.GetRewardedVideoAdsConfig();

            WillPlayVideo = new S8Event();
            DidPlayVideo = new S8Event<bool>();
            
            EnableListeners();
            Setup();
            RequestVideo();
        }

        // Rewarded Video Ads Playback Manager methods

        public S8Event WillPlayVideo { get; set; }
        public S8Event<bool> DidPlayVideo { get; set; }
        public IRewardedVideoAdsPlaybackManagerDelegate Delegate { get; private set; }
        public bool SdkFailed { get; private set; }

        // Dealloc

        ~FyberRewardedAdsPlaybackManager()
        {
            DisableListeners();

            if(_requestTimeoutCoroutine != null)
            {
                _requestTimeoutCoroutine.Stop();
            }

            if(_playTimeoutCoroutine != null)
            {
                _playTimeoutCoroutine.Stop();
            }
        }

        // Listeners

        private void EnableListeners()
        {
            FyberCallback.AdAvailable += OnAdAvailable;
            FyberCallback.AdNotAvailable += OnAdNotAvailable;
            FyberCallback.RequestFail += OnRequestFail;
            FyberCallback.NativeError += OnNativeExceptionReceivedFromSDK;
            FyberCallback.AdStarted += OnAdStarted;
            FyberCallback.AdFinished += OnAdFinished;
            _config.ConfigUpdated += HandleConfigUpdated;
            ApplicationLifecycleUtils.RegisterForApplicationPause(OnApplicationPause);
        }

        private void DisableListeners()
        {
            FyberCallback.AdAvailable -= OnAdAvailable;
            FyberCallback.AdNotAvailable -= OnAdNotAvailable;
            FyberCallback.RequestFail -= OnRequestFail;
            FyberCallback.NativeError -= OnNativeExceptionReceivedFromSDK;
            FyberCallback.AdStarted -= OnAdStarted;
            FyberCallback.AdFinished -= OnAdFinished;
            _config.ConfigUpdated -= HandleConfigUpdated;
            ApplicationLifecycleUtils.UnregisterForApplicationPause(OnApplicationPause);
        }

        private void OnApplicationPause(bool pauseStatus)
        {
            if(pauseStatus)
            {
#if UNITY_ANDROID && !UNITY_EDITOR
                FyberAdColonyFix.AndroidPause();
#endif
            }
            else
            {
#if UNITY_ANDROID && !UNITY_EDITOR
                FyberAdColonyFix.AndroidResume();
                if(_isPlaying)
                {
                    if(_playTimeoutCoroutine == null)
                    {
                        _playTimeoutCoroutine = CoroutineHelper.StartCoroutine(PlayTimeout(multitaskTimeout, true));
                    }
                }
#endif
            }
        }

        private void HandleConfigUpdated()
        {
            Setup();
        }

        // Setup

        private void Setup()
        {
            _sdkInitialized = false;

            if(!IsSupported())
            {
                return;
            }

            if(string.IsNullOrEmpty(_config.AppId) ||
               string.IsNullOrEmpty(_config.SecurityToken) ||
               string.IsNullOrEmpty(_config.UserId) ||
               _config.BucketId < 1)
            {
                return;
            }

            IDictionary<string, string> parameters = new Dictionary<string, string>();
            parameters.Add("pub0", _config.BucketId.ToString());

            Fyber fyber = Fyber.With(_config.AppId);
            fyber = fyber.WithSecurityToken(_config.SecurityToken);
            fyber = fyber.WithUserId(_config.UserId);
            fyber = fyber.WithParameters(parameters);
            fyber.Start();
            
            User.PutCustomValue("bucketId", _config.BucketId.ToString());
            User.PutCustomValue("conditionGroupId", _config.ConditionGroupId.ToString());

            _sdkInitialized = true;
        }

        // Video

        private bool IsSupported()
        {
            if(!DeviceUtils.Instance.SupportsRewardedVideoAds)
            {
                return false;
            }

            return true;
        }
        
        private bool IsVideoAvailable()
        {
            if (!_sdkInitialized)
            {
                return false;
            }

            IRewardedVideoAdsUserViews userViews = RewardedVideoAdsUserViewsFactory.GetRewardedVideoAdsUserViews();
            if (userViews.SecondsUntilNextVideo() > 0)
            {
                return false;
            }

            return true;
        }

        public bool IsVideoAvailableForPlacement(RewardedVideoAdsPlacement placement)
        {
            if(!IsVideoAvailable())
            {
                return false;
            }

            if(!_config.IsPlacementAvailable(placement))
            {
                return false;
            }

            return true;
        }

        public void RequestVideo()
        {
            if(!IsVideoAvailable())
            {
                return;
            }

            if(CanPlayVideo())
            {
                return;
            }
            
            if(_isRequestPending)
            {
                return;
            }
            _isRequestPending = true;
            _lastRequestTime = TimeUtils.Now;
            RewardedVideoRequester.Create()
                                  .NotifyUserOnCompletion(false)
                                  .Request();

            if(_requestTimeoutCoroutine != null)
            {
                _requestTimeoutCoroutine.Stop();
            }
            _requestTimeoutCoroutine = CoroutineHelper.StartCoroutine(RequestVideoTimeout());
        }

        private bool CanPlayVideo()
        {
            if(_isRequestPending)
            {
                return false;
            }

            if(!_isRequestValid)
            {
                return false;
            }

            if(_isPlayPending)
            {
                return false;
            }

            if(_lastRequestTime <= TimeUtils.Now - requestCooldown)
            {
                return false;
            }

            return true;
        }

        private IEnumerator RequestVideoTimeout()
        {
            yield return new WaitForSeconds(requestTimeout);
            ProcessRequest(false);
            _requestTimeoutCoroutine = null;
        }

        private void OnAdAvailable(Ad ad)
        {
            FyberPlugin.AdFormat adType = ad.AdFormat;
            switch(adType)
            {
                case AdFormat.REWARDED_VIDEO:
                    {
                        _videoAd = ad;
                    }
                    break;

                default:
                    break;
            }
            
            ProcessRequest(true);
        }

        private void OnAdNotAvailable(FyberPlugin.AdFormat adFormat)
        {
            FyberPlugin.AdFormat adType = adFormat;
            switch(adType)
            {
                case AdFormat.REWARDED_VIDEO:
                    {
                        _videoAd = null;
                    }
                    break;

                default:
                    break;
            }
            
            ProcessRequest(false);
        }

        private void OnRequestFail(RequestError error)
        {
            _videoAd = null;
            ProcessRequest(false);
        }

        private void OnNativeExceptionReceivedFromSDK(string exception)
        {
            _videoAd = null;
            ProcessRequest(false);
            StopPlayVideo();
        }

        private void ProcessRequest(bool valid)
        {
            if(!_isRequestPending)
            {
                return;
            }

            if(_requestTimeoutCoroutine != null)
            {
                _requestTimeoutCoroutine.Stop();
            }
            ProcessingViewController.Dismiss();

            _isRequestPending = false;
            _isRequestValid = valid;

            if(_isPlayPending)
            {
                if(_isRequestValid)
                {
                    StartPlayVideo();
                }
                else
                {
                    _isPlayPending = false;
                    string header = failedMessageDialogHeader;
                    string message;
                    if(SdkFailed)
                    {
                        message = sdkFailedMessageDialogMessage;
                    }
                    else
                    {
                        message = failedMessageDialogMessage;
                    }
                    MessageViewController messageViewController = new MessageViewController(header, message, "MessageDialog");
                    MessageViewController.Present(messageViewController, ViewPresentation.Immediate);
                }
            }
        }

        public void PlayVideoWithDelegate(IRewardedVideoAdsPlaybackManagerDelegate delegate_)
        {
            Delegate = delegate_;
            PlayVideo();
        }
        
        public void PlayVideo()
        {
            if(!IsVideoAvailable())
            {
                NotifyDidPlayVideo(false);
                return;
            }

            if(CanPlayVideo())
            {
                StartPlayVideo();
            }
            else
            {
                _isPlayPending = true;
                RequestVideo();
                ProcessingViewController viewController = new ProcessingViewController("ProcessingViewDialog", null);
                ProcessingViewController.Present(viewController, ViewPresentation.Immediate);
            }
        }

        private void StartPlayVideo()
        {
            _isPlayPending = false;
            _isRequestValid = false;
            _videoAd.Start();
            ProcessingViewController viewController = new ProcessingViewController("ProcessingViewDialog", null);
            ProcessingViewController.Present(viewController, ViewPresentation.Immediate);

            if(_playTimeoutCoroutine != null)
            {
                _playTimeoutCoroutine.Stop();
            }
            _playTimeoutCoroutine = CoroutineHelper.StartCoroutine(PlayTimeout(playTimeout, false));
        }

        private IEnumerator PlayTimeout(int delay, bool sdkFailed)
        {
            yield return new WaitForSeconds(delay);
            if(sdkFailed)
            {
                SdkFailed = true;
            }
            if(!_isPlaying)
            {
                ProcessingViewController.Dismiss();
            }
            StopPlayVideo();
            NotifyDidPlayVideo(false);
            _playTimeoutCoroutine = null;
        }

        private void StopPlayVideo()
        {
            if(!_isPlaying)
            {
                return;
            }

            ProcessingViewController.Dismiss();
            _isPlaying = false;
        }

        private void OnAdStarted(Ad ad)
        {
            FyberPlugin.AdFormat adType = ad.AdFormat;
            switch(adType)
            {
                case AdFormat.REWARDED_VIDEO:
                    {
                        if(_playTimeoutCoroutine != null)
                        {
                            _playTimeoutCoroutine.Stop();
                            _playTimeoutCoroutine = null;
                        }
                        _isPlaying = true;
                        WillPlayVideo.Invoke();
                    }
                    break;

                default:
                    break;
            }
        }

        private void OnAdFinished(AdResult result)
        {
            if(_playTimeoutCoroutine != null)
            {
                _playTimeoutCoroutine.Stop();
            }
            bool success = true;
            if(result.Status == AdStatus.OK)
            {
                FyberPlugin.AdFormat adType = result.AdFormat;
                switch(adType)
                {
                    case AdFormat.REWARDED_VIDEO:
                        {
                            if(result.Message == kAdFinishedPlayingResponse)
                            {
                                IRewardedVideoAdsUserViews userViews = RewardedVideoAdsUserViewsFactory.GetRewardedVideoAdsUserViews();
                                userViews.AddSeenVideoTimestamp((int)TimeUtils.Now);
                            }
                            else
                            {
                                success = false;
                            }
                        }
                        break;

                    default:
                        break;
                }
            }
            else
            {
                success = false;
            }
            NotifyDidPlayVideo(success);
            if(!_isPlaying)
            {
                ProcessingViewController.Dismiss();
            }
            StopPlayVideo();
        }

        private void NotifyDidPlayVideo(bool result)
        {
            if(Delegate != null)
            {
                Delegate.DidPlayVideo(result);
                Delegate = null;
            }
            DidPlayVideo.Invoke(result);
        }
    }
}
