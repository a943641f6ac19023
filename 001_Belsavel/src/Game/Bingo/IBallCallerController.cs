/*
 * Controls ball calling: start from a start time, optionally as a coroutine, limit it to a finite
 * ball count, feed it new times, then stop and dispose it.
 */
using System;

namespace Belsavel.Game.Bingo
{
    public interface IBallCallerController
    {
        event Action<int> FiniteNumberOfBallsToCallChanged;
        
        void StartCallingBalls(float startTime, bool startCoroutine = true);
        void SetFiniteBallCount(int numberOfBallsToCall);
        void StopCallingBalls();
        void Dispose();
        void StartCallingBallsCoroutine();
        void UpdateTime(float newTime);
    }
}
