/*
 * Stands in for a waiting countdown that does nothing: starting, resuming and disposing are empty,
 * the pause calls only log, and its events are never raised.
 */
using System;

using Belsavel.Core;
using Belsavel.Game;

namespace Belsavel.Game.Bingo
{
    public class NullWaitingCountdown : IWaitingCountdown
    {
        public event Action FinishedCountdown = delegate {};
        public event Action<float> WaitTimeUpdated = delegate {};
        public event Action Paused = delegate {};

        public void StartCountingDown()
        {
        }

        public void PauseAtTime (float time)
        {
            S8Debug.LogMethod();
        }

        public void ClearStoredTimeToPauseAt ()
        {
            S8Debug.LogMethod();
        }

        public void Resume()
        {
        }

        public void Dispose()
        {
        }
    }
}
