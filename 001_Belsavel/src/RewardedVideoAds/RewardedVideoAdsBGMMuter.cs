/*
 * Silences background music while a rewarded video plays and restores it afterward, driven by the
 * playback manager's WillPlayVideo and DidPlayVideo events. It subscribes in the constructor and
 * unsubscribes only in Dispose, so Dispose must be called to detach it from the manager.
 */
using UnityEngine;
using System;
using Belsavel.Audio;
using Belsavel.Core;
using Belsavel.Core.GameContext;

namespace Belsavel.RewardedVideoAds
{
    public class RewardedVideoAdsBGMMuter : IDisposable
    {
        private IRewardedVideoAdsPlaybackManager _manager;
        /// <summary>
        /// The user's music setting captured at mute time, not the volume level that was playing.
        /// </summary>
        private bool _previousBGM;
        private bool _isMuted;

        // Constructors

        public RewardedVideoAdsBGMMuter(IRewardedVideoAdsPlaybackManager manager)
        {
            _manager = manager;
            EnableListeners();
        }

        // Dealloc

        public void Dispose()
        {
            DisableListeners();
        }

        // Listeners

        private void EnableListeners()
        {
            _manager.WillPlayVideo += MuteBGM;
            _manager.DidPlayVideo += UnmuteBGM;
        }

        private void DisableListeners()
        {
            _manager.WillPlayVideo -= MuteBGM;
            _manager.DidPlayVideo -= UnmuteBGM;
        }

        // BGM

        private void MuteBGM()
        {
            _previousBGM = GameContextModel<IUserInfoMessage, UserInfo>.Instance.MusicSoundEnabled;
            AudioController.Instance.SetMasterVolumeMusic(0.0f);
            _isMuted = true;
        }

        private void UnmuteBGM(bool result)
        {
            // DidPlayVideo can fire without a preceding WillPlayVideo, for example when PlayVideo
            // finds no video available; the early return leaves the volume alone then.
            if(!_isMuted)
            {
                return;
            }
            _isMuted = false;
            // Restores full volume 1 if music was enabled, otherwise 0, rather than any earlier
            // custom level.
            float value = _previousBGM ? 1 : 0;
            AudioController.Instance.SetMasterVolumeMusic(value);
        }
    }
}
