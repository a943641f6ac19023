/*
 * Runs a countdown against ScaledRealtimeManager time by polling every 0.1 seconds through a
 * delayed callback that reschedules itself. StartCountingDown sets the end time, presents the view
 * controller built in the constructor and starts polling. Each poll reports the remaining time to
 * WaitTimeUpdated, then pauses at a stored threshold, raises FinishedCountdown, or schedules the
 * next poll. Resume pushes the end time forward by the paused span and restarts polling, and
 * Dispose dismisses the view and stops any pending poll.
 */
using System;
using System.Linq;
using UnityEngine;

using Belsavel.Core;
using Belsavel.Game;

namespace Belsavel.Game.Bingo
{
    [Serializable]
    public class WaitingCountdown : IWaitingCountdown
    {
        const float kWaitTimeCheckDelay = 0.1f;

        [SerializeField]
        float _endWaitTime;
        /// <summary>
        /// Non-null only while paused, holding the time the pause began.
        /// </summary>
        float? _pauseStartTime;
        float _waitTime;
        /// <summary>
        /// Remaining-seconds threshold set by PauseAtTime. The countdown pauses once when the
        /// remaining time drops below it, then clears it.
        /// </summary>
        float? _storedTimeToPauseAt;

        ICoroutineHelper _waitTimeCheckDelayCoroutine = null;
        WaitingCountdownViewController _viewController;

        public event Action FinishedCountdown = delegate {};
        public event Action<float> WaitTimeUpdated = delegate {};
        public event Action Paused = delegate {};

        private bool IsPaused
        {
            get
            {
                return _pauseStartTime != null;
            }
        }

        public WaitingCountdown (float waitTime, string characterImageName, string voicePrefix)
        {
            _waitTime = waitTime;
            _viewController = new WaitingCountdownViewController(this, characterImageName, voicePrefix);
        }

        public void StartCountingDown()
        {
            _endWaitTime = ScaledRealtimeManager.Time + _waitTime;
            _pauseStartTime = null;
            WaitingCountdownViewController.Present(_viewController);
            CheckWaitTimeLoop();
        }

        public void PauseAtTime (float time)
        {
            _storedTimeToPauseAt = time;
        }

        public void ClearStoredTimeToPauseAt ()
        {
            _storedTimeToPauseAt = null;
        }

        public void Resume()
        {
            if (_pauseStartTime == null)
            {
                return;
            }
            
            // Shifts the end time by the paused span, keeping the remaining time. For example,
            // with end 30, paused at 20 and resumed at 25, the new end is 35, so 10 seconds still
            // remain.
            _endWaitTime += ScaledRealtimeManager.Time - _pauseStartTime.Value;
            _pauseStartTime = null;
            CheckWaitTimeLoop();
        }
        
        public void Dispose()
        {
            if (_viewController != null)
            {
                _viewController.Dismiss();
            }
            
            if (_waitTimeCheckDelayCoroutine != null)
            {
                _waitTimeCheckDelayCoroutine.Stop();
                _waitTimeCheckDelayCoroutine = null;
            }
        }
        
        void Pause()
        {
            _pauseStartTime = ScaledRealtimeManager.Time;
            Paused();
        }
        
        void CheckWaitTimeLoop(bool manuallyStopped = false)
        {
            if (IsPaused)
            {
                return;
            }

            float currentTime = ScaledRealtimeManager.Time;
            // Clamped at zero so listeners never receive a negative remaining time.
            float countdownRemainingTime = Mathf.Max(_endWaitTime - currentTime, 0);
            WaitTimeUpdated(countdownRemainingTime);
            
            if (_storedTimeToPauseAt != null && countdownRemainingTime < _storedTimeToPauseAt.Value)
            {
                Pause();
                _storedTimeToPauseAt =  null;
            }
            else if (currentTime > _endWaitTime)
            {
                FinishedCountdown();
            }
            else
            {
                _waitTimeCheckDelayCoroutine = SimulatedTimeUtil.DoAfterDelay(kWaitTimeCheckDelay, CheckWaitTimeLoop);
            }
        }
    }
}
