/*
 * Schedules simulated players' bingos as offsets in seconds from a start time and raises
 * SimulatedPlayerBingoed once for each offset that has passed. Time arrives through UpdateTime,
 * either from the owner or from a coroutine built by the provider. The every-frame factory feeds
 * it ScaledRealtimeManager.Time once per frame. StartSimulatingPlayers sets the start time, and
 * stopping only ends the coroutine, so offsets not yet reached remain.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using System.Runtime.CompilerServices;
using System.Collections;

using Belsavel.Core;

namespace Belsavel.Game.Bingo {
    public class SimulatedPlayersModel : IDisposable, ISimulatedPlayersModel {

        #region Events

        public event Action SimulatedPlayerBingoed = () => { };

        #endregion

        #region Members

        private Stack<float> _simulatedPlayerBingoTimes;
        private float _timeStarted;

        private ICoroutineHelper _updateCoroutine;
        private Func<Action<float>, ICoroutineHelper> _updateCoroutineProvider;

        #endregion

        public SimulatedPlayersModel(float[] simulatedPlayersBingoTimes, Func<Action<float>, ICoroutineHelper> updateCoroutineProvider) {
            // The Stack copies the array with its last element on top. Because the check pops only
            // while the top is due, the times must be in descending order: {30, 20, 10} fires 10
            // first.
            _simulatedPlayerBingoTimes = new Stack<float> (simulatedPlayersBingoTimes);
            _updateCoroutineProvider = updateCoroutineProvider;
        }

        public static SimulatedPlayersModel CreateUpdateEveryFrameModel(float[] simulatedPlayersBingoTimes) {
            
            return new SimulatedPlayersModel (simulatedPlayersBingoTimes, (action) => CoroutineHelper.StartCoroutine(UpdateEveryFrameCoroutine(action)));
        }

        /// <summary>
        /// The loop never ends by itself; it calls the action once per frame until its helper is
        /// stopped.
        /// </summary>
        public static IEnumerator UpdateEveryFrameCoroutine(Action<float> action) {

            while (true) {
                
                action (ScaledRealtimeManager.Time);
                
                yield return null;
            }
        }

        public void Dispose()
        {
            StopCheckingSimulatedPlayers ();
        }

        public void StartSimulatingPlayers(float timeStarted, bool startCoroutine = true) {
            
            StopCheckingSimulatedPlayers ();
            _timeStarted = timeStarted;
            
            if (startCoroutine) {
                StartUpdateCoroutine ();
            }
        }

        public void StartUpdateCoroutine() {
            
            // Stopping the old coroutine first keeps only one loop calling UpdateTime.
            if (_updateCoroutine != null) {
                _updateCoroutine.Stop ();
            }
            
            _updateCoroutine = _updateCoroutineProvider (UpdateTime);
        }

        public void StopSimulatingPlayers ()
        {
            StopCheckingSimulatedPlayers ();
        }

        private void StopCheckingSimulatedPlayers ()
        {
            if (_updateCoroutine != null) {
                _updateCoroutine.Stop ();
                _updateCoroutine = null;
            }
        }
        
        public void UpdateTime(float time)
        {
            CheckSimulatedBingos (time);
        }

        private void CheckSimulatedBingos (float time)
        {
            // Times before the start clamp to 0. With a start of 5, a time of 27 and offsets 10,
            // 20 and 30, timePassed is 22, so 10 and 20 each fire in this one call.
            var timePassed = Mathf.Max (0, time - _timeStarted);
            
            while (_simulatedPlayerBingoTimes.Count > 0 && _simulatedPlayerBingoTimes.Peek () <= timePassed) {
                _simulatedPlayerBingoTimes.Pop ();
                SimulatedPlayerBingoed();
            }
        }
    }
}
